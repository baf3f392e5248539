// Plain stand-in for Unity's UI image: only the fields the project sets.
namespace UnityEngine.UI;

public class Image : MonoBehaviour {
    public float fillAmount;
    public Color color;
}
