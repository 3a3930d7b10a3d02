/*
 * Registers this assembly's controllers with MVC and links the module's localization resource to
 * the ABP UI texts. It runs after the contracts and MVC modules it depends on.
 */
using Localization.Resources.AbpUi;
using Zalvotia.Ics.CuringRoom.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.CuringRoom;

[DependsOn(
    typeof(CuringRoomApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class CuringRoomHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(CuringRoomHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Adding AbpUiResource as a base type lets CuringRoomResource lookups fall back to its
            // shared texts.
            options.Resources
                .Get<CuringRoomResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
