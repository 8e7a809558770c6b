// A fingerprint algorithm version as FPEnroll's version list shows it (missing from the first
// commit, written from its caller).
using BelviFen.Global.Core;

namespace BelviFen.UI.HR
{
    public class FPV_KeyValue
    {
        public Algorithm_FP Algorithm_FP { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
