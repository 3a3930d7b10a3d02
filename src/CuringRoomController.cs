using Zalvotia.Ics.CuringRoom.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.CuringRoom;

/* Inherit your controllers from this class.
 */
public abstract class CuringRoomController : AbpController
{
    /// <summary>
    /// Every controller here derives from this base, so localized messages from AbpController
    /// resolve against CuringRoomResource.
    /// </summary>
    protected CuringRoomController()
    {
        // Without this, the L localizer has no default resource and curing-room keys would not
        // resolve.
        LocalizationResource = typeof(CuringRoomResource);
    }
}
