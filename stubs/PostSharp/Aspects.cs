// Stand-in for the PostSharp.Aspects namespace, which no registry here serves in a usable version.
// Nothing from it is called; the notification it gave is done by ModelBase with PropertyChanged.Fody.
namespace PostSharp.Aspects
{
}
