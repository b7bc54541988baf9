// Stand-in for the generated error codes the conventional personality rules send beside
// CPSErrorCodes: Errors (BL.RF.Hooks.Constants.Interface), numbered by their code, and
// ConventionalPersonRFCPSError (BL.RFHooksInterfaces.Interface).
namespace BL.RF.Hooks.Constants.Interface
{
    public enum Errors
    {
        E102602801 = 102602801,
        E102602802 = 102602802,
        E102602901 = 102602901,
        E102602902 = 102602902,
        E102602903 = 102602903,
        E102602907 = 102602907,
        E102603001 = 102603001
    }
}

namespace BL.RFHooksInterfaces.Interface
{
    public enum ConventionalPersonRFCPSError
    {
        ConCnvPerSecKMFProfIndexIsNotValidForDataProfile = 1,
        ConStrapClearOrFlatAudioDisabled,
        ConStrapClearOrFlatAudioDisabledForAFA,
        ConStrapClearOrFlatAudioDisabledForRSI
    }
}
