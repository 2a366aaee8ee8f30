// Stand-in for the handheld's on-screen keyboard (System.Hardware). There is no such keyboard on
// a desktop: setting SIPEnabled raises SIPChanged as the device would.
namespace System {
    public class Hardware {
        private bool sipEnabled;
        public event EventHandler SIPChanged;

        public bool SIPEnabled {
            get { return sipEnabled; }
            set {
                sipEnabled = value;
                if (SIPChanged != null) SIPChanged(this, EventArgs.Empty);
            }
        }
    }
}
