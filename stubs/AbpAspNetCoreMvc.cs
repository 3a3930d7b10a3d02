// Stand-in for Volo.Abp.AspNetCore.Mvc (not served here): the controller base and the module that starts MVC.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    /// <summary>
    /// This stub defines only LocalizationResource; ABP's AbpController also exposes services such
    /// as the localizer L and CurrentUser.
    /// </summary>
    public abstract class AbpController : Controller
    {
        protected Type? LocalizationResource { get; set; }
    }

    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddControllers(options =>
            {
                options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true;
                options.Filters.Add<AbpResultFilter>();
            });
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }

    public class AbpResultFilter : IAsyncActionFilter
    {
        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            if (!context.ModelState.IsValid)
            {
                context.Result = new BadRequestObjectResult(context.ModelState);
                return;
            }
            var executed = await next();
            if (executed.Exception is EntityNotFoundException)
            {
                // A missing entity gives an empty 404 here, whereas ABP answers with a JSON error
                // body.
                executed.Result = new NotFoundResult();
                executed.ExceptionHandled = true;
            }
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}
