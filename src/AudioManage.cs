// Imported by the chest windows' files, which take nothing from it.
namespace AudioManage
{
}
