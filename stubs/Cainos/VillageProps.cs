// Stand-in for the asset pack's namespace, which Ques, Que2 and Que3 import and never call.
namespace Cainos.PixelArtPlatformer_VillageProps
{
    class VillageProps
    {
    }
}
