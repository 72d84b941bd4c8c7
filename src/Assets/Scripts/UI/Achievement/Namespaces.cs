// Imported by the achievement files, which take nothing from them.
namespace GameSystem
{
}

namespace Assets.Scripts.GameSystem
{
}

namespace Assets.Scripts.UI.Main
{
}

namespace Assets.Scripts.UI.Frame
{
}
