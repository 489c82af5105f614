using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Fire.Permissions
{
    /// <summary>
    /// Permission names nest under GroupName, for example FireRecord.Update is
    /// "Fire.FireRecord.Update".
    /// </summary>
    public class FirePermissions
    {
        public class FireRecord
        {
            /// <summary>
            /// GroupName may be declared further down, because C# resolves constants regardless of
            /// order.
            /// </summary>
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

        public const string GroupName = "Fire";

        /// <summary>
        /// Collects every public constant in this class and its nested classes, including GroupName
        /// itself.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(FirePermissions));
        }
    }
}
