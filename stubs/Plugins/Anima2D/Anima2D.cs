// Plain stand-in of Anima2D (namespace Anima2D): nothing is drawn; a SpriteMeshInstance only keeps its mesh,
// colour and sorting order.
using UnityEngine;

namespace Anima2D
{
    public class SpriteMesh : ScriptableObject { }

    public class SpriteMeshInstance : MonoBehaviour
    {
        public SpriteMesh spriteMesh;
        public Color color = Color.white;
        public int sortingOrder;
    }
}
