// Stand-in for Volo.Abp.Localization and Volo.Abp.UI (not served here): the resource list the modules fill.
namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new LocalizationResourceDictionary();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// Unlike ABP's Add, this takes no default culture and stores an empty resource.
        /// </summary>
        public void Add<TResource>()
        {
            this[typeof(TResource)] = new LocalizationResource();
        }

        public LocalizationResource Get<TResource>()
        {
            return this[typeof(TResource)];
        }
    }

    public class LocalizationResource
    {
        public List<Type> BaseResourceTypes { get; } = new List<Type>();

        public void AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource
    {
    }
}
