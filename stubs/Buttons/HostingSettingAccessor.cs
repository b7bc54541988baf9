// Stand-in for the host program's hosting-setting accessor (BL.Core.Interface): the constraint kinds under the name HostingSettingAccessor.Tag.
namespace BL.Core.Interface
{
    public static partial class HostingSettingAccessor
    {
        public static partial class Tag
        {
            public const string Applicable = "Applicable";
            public const string Visible = "Visible";
            public const string PassiveValueSetter = "PassiveValueSetter";
        }
    }
}
