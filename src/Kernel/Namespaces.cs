// Namespaces the files import (using) and take nothing from.
namespace KernelFiles { }
namespace KernelMateriali { }
namespace Excel.Vet_Dcl { }
