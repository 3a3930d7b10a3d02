/*
 * Empty type that serves only as the key of a localization resource.
 */
namespace Zalvotia.Ics.CuringRoom.Localization;

public class CuringRoomResource
{
}
