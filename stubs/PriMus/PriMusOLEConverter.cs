// Stand-in for the COM converter of the third-party estimating program (DCF price lists to XPWE, opening documents).
// That program is not installed here, so creating the class fails as COM does for a class that is
// not registered (REGDB_E_CLASSNOTREG); the add-in catches it (Form_Elenco_Wbs,
// Form_ElEntExp.GeneraXPWE) and shows its own message.
using System.Runtime.InteropServices;

namespace PriMus {

    public class PriMusOLEConverter {

        public PriMusOLEConverter() {
            throw new COMException("Classe non registrata (PriMus.PriMusOLEConverter)", unchecked((int)0x80040154));
        }

        public bool OleSonoAutorizzatoAllUso(string Utente, string Password) { return false; }

        public bool OleConvertiDocumento(string FileOrigine, string FileDestinazione, string Parametri) { return false; }

        public bool OleChiudiDocumento(string File, bool Salva, bool Chiudi) { return false; }

        public bool OleApriDocumento(string File, bool SolaLettura, string Titolo, int Modo, bool Attesa) { return false; }
    }
}
