/*
 * Spawns NumberOfNPC yellow "@" labels at the origin to compare text rendering costs. SpawnType 0
 * builds TextMeshPro objects; any other value builds legacy TextMesh objects that draw with
 * TheFont.
 */
using UnityEngine;


namespace TMPro.Examples
{
    public class Benchmark03 : MonoBehaviour
    {
        public int SpawnType;
        public int NumberOfNPC = 12;
        public Font TheFont;

        void Awake()
        {
           
        }

        // Use this for initialization
        void Start()
        {
             
            for (int i = 0; i < NumberOfNPC; i++)
            {
                if (SpawnType == 0)
                {
                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0, 0, 0);

                    TextMeshPro textMeshComponent = go.AddComponent<TextMeshPro>();

                    textMeshComponent.alignment = TextAlignmentOptions.Center;
                    textMeshComponent.fontSize = 96;
                    textMeshComponent.text = "@";
                    textMeshComponent.color = new Color32(255, 255, 0, 255);
                }
                else
                {
                    // This branch reads TheFont, so it must be assigned whenever SpawnType is not
                    // 0.
                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0, 0, 0);

                    TextMesh textMesh = go.AddComponent<TextMesh>();
                    // A legacy TextMesh draws its glyphs through the renderer's material, so the
                    // font's material is assigned along with the font itself.
                    textMesh.GetComponent<Renderer>().sharedMaterial = TheFont.material;
                    textMesh.font = TheFont;
                    textMesh.anchor = TextAnchor.MiddleCenter;
                    textMesh.fontSize = 96;
                    textMesh.color = new Color32(255, 255, 0, 255);
                    textMesh.text = "@";

                }
            }
             
        }

    }
}
