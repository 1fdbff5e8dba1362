// Plain stand-in of the Umeng analytics SDK (namespace Umeng): only the type src/ names; no analytics are sent.
namespace Umeng
{
    public class GA
    {
        public enum PaySource { AppStore = 1 }
    }
}
