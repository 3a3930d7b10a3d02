/*
 * Module setup that registers CuringRoomResource as a localization resource, keyed by its type in
 * AbpLocalizationOptions.Resources.
 */
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Zalvotia.Ics.CuringRoom.Localization;

namespace Zalvotia.Ics.CuringRoom;

public class CuringRoomApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources.Add<CuringRoomResource>();
        });
    }
}
