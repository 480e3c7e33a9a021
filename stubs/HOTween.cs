// Stand-in for the HOTween library, which no registry serves: the scripts use none of its members,
// so it only declares the namespace they import.
namespace Holoville.HOTween {}
