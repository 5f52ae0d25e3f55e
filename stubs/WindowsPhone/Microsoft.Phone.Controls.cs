// Stand-in for the phone platform's page and frame: the frame names the page it opens in
// Source; no navigation history or rendering.
using System;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage
    {
    }

    public class PhoneApplicationFrame
    {
        public Uri Source { get; set; }
    }
}
