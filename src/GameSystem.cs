// Imported by the achievement files, which take nothing from it.
namespace GameSystem
{
}
