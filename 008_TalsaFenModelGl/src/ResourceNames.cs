// The part's two string resources are reached under several names: BaseNames as A.BN and
// MakerTexts, ErrorMessages as A.VN, VN, InfoTexts and Localization.Texts. Each name here is the
// resource class itself (its static texts are inherited).
namespace A
{
    internal class BN : TalsaFen.ModelGl.BaseNames
    {
    }

    internal class VN : ErrorMessages
    {
    }
}

namespace TalsaFen.ModelGl
{
    internal class MakerTexts : BaseNames
    {
    }

    internal class InfoTexts : A.ErrorMessages
    {
    }

    internal class VN : A.ErrorMessages
    {
    }
}

namespace TalsaFen.ModelGl.Localization
{
    internal class Texts : A.ErrorMessages
    {
    }
}
