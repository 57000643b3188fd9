// Stand-in for the WPF imaging types the ribbon icons use (Mono has no PresentationCore):
// an image is only the address it was made from; the host example draws it from that file.
using System;

namespace System.Windows.Media {

    public abstract class ImageSource {
    }
}

namespace System.Windows.Media.Imaging {

    public abstract class BitmapSource : System.Windows.Media.ImageSource {
    }

    public class BitmapImage : BitmapSource {

        // Keeps the address only: a missing file is not an error here, the host shows no icon.
        public BitmapImage(Uri uriSource) {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}
