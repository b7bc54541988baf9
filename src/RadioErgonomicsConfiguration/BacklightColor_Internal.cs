/*
 * Internal-level rules for the records of the backlight color table. The red and green components
 * are editable only in a fixed range of record numbers. The color text must be non-empty before it
 * is set, and unique across the table once it is set.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.IAR.CPS_Server.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("BacklightColor", ConstraintLevel.Internal)]
    public static class BacklightColor_Internal
    {
        [HostNode("Editable", DispMenuLabtoolRed1_A8923.FACTORY_NAME)]
        [HostNode("Editable", DispMenuLabtoolGreen1_A8172.FACTORY_NAME)]
		public static bool ConPretendColorIsEditable(INode self)
        {
            // The bounds are inclusive: records 4 through 9 are editable, while records 3 and 10
            // return false.
            int selfRecNum = (self.Parent as IRecord).RecNum;
            if (selfRecNum >= 4 && selfRecNum <= 9)
            {
                return true;
            }
            return false;
        }

        #region PreCheck4SetValue
        [HostNode("PreCheck4SetValue", DispMenuLabtoolColorText1_A7689.FACTORY_NAME)]
        public static bool ConColorTextCannotBeEmpty(INode self, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            return true;
        }
        #endregion
        #region Valid
        [HostNode("Valid", DispMenuLabtoolColorText1_A7689.FACTORY_NAME)]
        public static bool conColorTextCannotBeDuplicate(INode self)
        {
            bool result = true;
            // The table is the field's grandparent and the owning record is its parent. The owning
            // record is skipped by reference comparison, so only other rows count.
            IRecSet tempTable = self.Parent.Parent as IRecSet;
            IRecord belongsRecord = self.Parent as IRecord;
            foreach (IRecord rec in tempTable)
            {
                IStrField dispColorText = (rec as INodePath).GetField(DispMenuLabtoolColorText1_A7689.FACTORY_NAME) as IStrField;
                // The text comparison is the ordinary case-sensitive string equality. The first
                // clash sends the error and returns false without checking further rows.
                if (belongsRecord != rec && dispColorText.Value == (self as IStrField).Value)
                {
                    self.SendInvalidError(DispErrorCode.DispColorTextCannotHaveAlias);
                    return false;
                }
            }
            return result;
        }
        #endregion
    }
}
