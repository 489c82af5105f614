/*
 * Permission names are built by concatenation, so each child name nests under its parent. For
 * example, "Fire" gives "Fire.FireRecord", which gives "Fire.FireRecord.Update".
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Fire.Permissions
{
    /// <summary>
    /// Permission names nest under GroupName, for example FireRecord.Update is
    /// "Fire.FireRecord.Update".
    /// </summary>
    public class FirePermissions
    {
        public const string GroupName = "Fire";

        public class FireRecord
        {
            public const string Default = GroupName + ".FireRecord";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }

        public class FireClient
        {
            public const string Default = GroupName + ".FireClient";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
            public const string Reset = Default + ".Reset";
        }
        public class FireAlertRecord
        {
            public const string Default = GroupName + ".FireAlertRecord";
            /// <summary>
            /// Alarm records have only a Close permission, because their service offers no create
            /// or delete.
            /// </summary>
            public const string Close = Default + ".Close";
        }
        
        /// <summary>
        /// Uses reflection to gather every public constant in this class and its nested classes,
        /// including GroupName, so the result holds "Fire" alongside the permission names. New
        /// constants are picked up without changing this method.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(FirePermissions));
        }
    }
}
