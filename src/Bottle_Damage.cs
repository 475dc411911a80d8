using UnityEngine;

public class Bottle_Damage : MonoBehaviour {
    RaycastHit hit; // the hit info
    public GameObject Bottle_Break_Animation;
    public Material[] Broken_Bottle_Textures;
    public Material[] Broken_Bottle_Animation_Materials;

    // Use this for initialization
    void Start()
    {
       
    }

    void Update() {
        Vector3 fwd = transform.TransformDirection(Vector3.forward) * 40;
        Debug.DrawRay(transform.position, fwd, Color.red);
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {

            if (hit.transform.tag == "Bottle")
            {
                if (WeaponBehavior.BulletFired == true)
                {
                    hit.transform.tag = "Destroyed";
                    if (hit.transform.gameObject.layer == 22)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[0];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[0];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 23)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[1];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[1];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 24)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[2];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[2];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 25)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[3];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[3];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 26)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[4];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[4];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 27)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[5];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[5];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 28)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[6];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[6];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 29)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[7];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[7];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 30)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[8];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[8];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 31)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[9];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[9];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 19)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[10];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[10];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 17)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[11];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[11];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 16)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[12];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[12];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 15)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[13];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[13];
                        Levels_Activator.Bottles_Left--;
                    }
                    else if (hit.transform.gameObject.layer == 9)
                    {
                        hit.transform.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Textures[14];
                        Bottle_Break_Animation.GetComponent<Renderer>().sharedMaterial = Broken_Bottle_Animation_Materials[14];
                        Levels_Activator.Bottles_Left--;

                    }
                    
                    Instantiate(Bottle_Break_Animation, hit.collider.transform.position, Quaternion.identity);

                }
            }
           

        }
    }
}
