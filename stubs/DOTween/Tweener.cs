// Stand-in for DOTween's Tweener: the scripts only hold one in a field.
namespace DG.Tweening
{
	public class Tweener
	{
	}
}
