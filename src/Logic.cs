// The login scripts (LoginWinController, LoginWinMono, SelectServerWinController) import this namespace;
// the types they use from it live in the global namespace, so it holds none.
namespace Logic
{
}
