// Imported by MyPlayer, which takes nothing from it.
namespace Module.Log
{
}
