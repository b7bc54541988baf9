// Stand-in for the maker's ASK system-key library (ASK.Interface, CommonASK) on a machine with no key file and no ACK loaded.
using System.Collections.Generic;
using ASK.Interface;
using BL.RFHooksInterfaces;

namespace ASK.Interface
{
    /// <summary>The kind of key a system needs; each pair names one kind.</summary>
    public enum KeyType
    {
        InvalidValue,
        KeyTypeUnknown = InvalidValue,
        ASTRO,
        ASTRO25 = ASTRO,
        KeyTypeSystem = ASTRO,
        P25,
        KeyTypeUnlimitedASK = P25
    }

    /// <summary>The radio's protected-access kind; the accessor is asked with the default one.</summary>
    public enum PACType
    {
    }

    /// <summary>The key file's identifiers of the protected elements.</summary>
    public enum AccessElementIDType
    {
        FID_4228_72FEA33F_0930_4fda_A178_E1305EEADA43,
        TrkSysGeneralSystemID_A9239,
        TrkSysGeneralHomeWACNID_A8205,
        TrkSysGeneralCoverageType_A7782,
        TrkSysGeneralRFSSID_A8980,
        TrkSysFeaturesRadioInhibit_A8833,
        CnvWideConventionalCustomerID_41558
    }

    /// <summary>How one field is protected: its kind, its identifier and the version protection began at.</summary>
    public sealed class FieldMap
    {
        public FieldMap(string fieldMapType, AccessElementIDType id, string protectedOriginalVersion)
        {
            FieldMapType = fieldMapType;
            ID = id;
            ProtectedOriginalVersion = protectedOriginalVersion;
        }

        /// <summary>"KeyField", "ACKProtectedField", "ReferencedField", or "ProtectedField" for the others.</summary>
        public string FieldMapType { get; }

        public AccessElementIDType ID { get; }

        public string ProtectedOriginalVersion { get; }
    }
}

namespace CommonASK
{
    /// <summary>The protected fields, by top-level set and field name.</summary>
    public sealed partial class ASTROASKProtectedFieldsAccessor
    {
        private const string FirstProtectedVersion = "R20.00.00";

        private static readonly ASTROASKProtectedFieldsAccessor Accessor = new ASTROASKProtectedFieldsAccessor();

        private readonly Dictionary<string, FieldMap> maps = new Dictionary<string, FieldMap>
        {
            ["ASTRO25FixedNetworkEquipment/TrkSysGeneralSystemID_A9239"] = new FieldMap("KeyField", AccessElementIDType.TrkSysGeneralSystemID_A9239, FirstProtectedVersion),
            ["ASTRO25FixedNetworkEquipment/TrkSysGeneralHomeWACNID_A8205"] = new FieldMap("KeyField", AccessElementIDType.TrkSysGeneralHomeWACNID_A8205, FirstProtectedVersion),
            ["ASTRO25FixedNetworkEquipment/TrkSysGeneralCoverageType_A7782"] = new FieldMap("KeyField", AccessElementIDType.TrkSysGeneralCoverageType_A7782, FirstProtectedVersion),
            ["ASTRO25FixedNetworkEquipment/TrkSysGeneralRFSSID_A8980"] = new FieldMap("ProtectedField", AccessElementIDType.TrkSysGeneralRFSSID_A8980, FirstProtectedVersion),
            ["ASTRO25TrunkingSystem/TrkSysFeaturesRadioInhibit_A8833"] = new FieldMap("ProtectedField", AccessElementIDType.TrkSysFeaturesRadioInhibit_A8833, FirstProtectedVersion),
            ["ConventionalWide/CnvWideConventionalCustomerID_41558"] = new FieldMap("KeyField", AccessElementIDType.CnvWideConventionalCustomerID_41558, FirstProtectedVersion),
        };

        /// <summary>The accessor reaches the radio through the host's RF handlers; without them it is unavailable.</summary>
        public static ASTROASKProtectedFieldsAccessor Instance(PACType pacType, IRFHandlerFactory rfHandlerFactory)
        {
            return rfHandlerFactory == null ? null : Accessor;
        }

        /// <summary>Null for a field that is not protected.</summary>
        public FieldMap GetFieldMap(string topSetName, string fieldName)
        {
            return maps.TryGetValue(topSetName + "/" + fieldName, out FieldMap map) ? map : null;
        }
    }

    /// <summary>
    /// What the loaded key file and ACK allow. None is loaded on this machine, so no system, WACN or
    /// unlimited key and no customer ID is present, and nothing a key would allow is allowed.
    /// </summary>
    public static partial class SystemKeyHelper
    {
        /// <summary>Elements whose values the key gives as ranges.</summary>
        private static readonly AccessElementIDType[] RangeFields = { AccessElementIDType.TrkSysGeneralRFSSID_A8980 };

        public static bool IsRangeField(AccessElementIDType id)
        {
            return System.Array.IndexOf(RangeFields, id) >= 0;
        }

        /// <summary>
        /// Only an ASK key counts when the radio's options are known, it requires ASK with ASK
        /// enabled, and legacy software keys are not allowed.
        /// </summary>
        public static bool CaculatebASKOnly(bool hasRadioInformation, bool allowLegacySoftwareKey, bool askRequired, bool askEnabled)
        {
            return hasRadioInformation && askRequired && askEnabled && !allowLegacySoftwareKey;
        }

        public static bool CheckIfIsACK()
        {
            return false;
        }

        public static bool CheckIfCustomerIDIsInACK(int customerId)
        {
            return false;
        }

        public static bool IsSystemKeyLoaded(int systemId, KeyType keyType, bool newKeyTypeOnly)
        {
            return false;
        }

        public static bool IsUnLimitedASKLoaded(int systemId, KeyType keyType, bool newKeyTypeOnly)
        {
            return false;
        }

        public static bool IsWACNKeyLoaded(int wacnId)
        {
            return false;
        }

        /// <summary>Editing a protected element needs its system's key, and none is loaded.</summary>
        public static bool IsFieldEditable(AccessElementIDType id, KeyType keyType, int systemId, bool askOnly)
        {
            return IsSystemKeyLoaded(systemId, keyType, askOnly);
        }

        /// <summary>The allowed values of a protected element are the ranges of its system's key, and none is loaded.</summary>
        public static bool IsRangeValueValid(AccessElementIDType id, KeyType keyType, int systemId, int value, bool askOnly)
        {
            return IsSystemKeyLoaded(systemId, keyType, askOnly);
        }

        /// <summary>Radio inhibit may be switched off only under the system's key; on is always allowed.</summary>
        public static bool ValidateRadioInhibit(bool value, bool askEnabled, bool legacySoftwareEnabled, bool askRequired, int systemId, KeyType keyType)
        {
            return value || IsSystemKeyLoaded(systemId, keyType, askRequired);
        }
    }
}
