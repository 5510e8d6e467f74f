/*
 * Declares three named responses, None, Prompt and Force, with no behavior attached.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace PirateCubes
{
    public enum StorageDeviceSelectorEventResponse
    {
        None,
        Prompt,
        Force
    }
}
