// Stand-in for the Facebook SDK for Unity (namespace Facebook.Unity): the scripts import it and call nothing
// in it, so only the namespace is declared.
namespace Facebook.Unity
{
}
