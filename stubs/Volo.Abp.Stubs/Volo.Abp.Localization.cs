// Stand-in for the package Volo.Abp.Localization, which NuGet here does not serve: a text key of a
// resource type, localized through Microsoft.Extensions.Localization when it is shown.
using System;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization
{
    public class LocalizableString
    {
        private readonly Type _resourceType;
        private readonly string _name;

        private LocalizableString(Type resourceType, string name)
        {
            _resourceType = resourceType;
            _name = name;
        }

        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }

        public LocalizedString Localize(IStringLocalizerFactory stringLocalizerFactory)
        {
            return stringLocalizerFactory.Create(_resourceType)[_name];
        }
    }
}
