namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    using BL.Core.Interface;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Pritatro.CommonCPS.Server.TypeLibrary;
    
    /// <summary>
    /// Represents constraints associated with Secure Hardware Encryption Keys
    /// </summary>
    [ConstraintSettingClass("SecureHardwareEncryptionKeyReferencesList", ConstraintLevel.Internal)]
    public class SecureHardwareEncryptionKeyReferencesList_Internal
    {
        /// <summary>
        /// Constraint to control the visibility of the CKR Number field
        /// </summary>
        /// <param name="self">Inode instance</param>
        /// <returns>CKR Number Visibility</returns>
        [HostNode(TypeOperation.Visible, "SecKmfProfSecureHardwareEncryptionKeyReferencesListCKRNumber_A7667")]
        public static bool conCKRMumberVisible(INode self)
        {
            // The CKR number is hidden when the reference field reports IsValuePrepend, and shown
            // otherwise.
            var hardwareKeyRef = self.GetSibling("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField;
            return !hardwareKeyRef.IsValuePrepend;            
        }
    }
}
