// Stand-in for the Unity engine's geometry and physics: Vector3, Quaternion, Ray, Camera, Collider, Physics.Raycast, Mathf, Color, Debug.
// Unity is not rebuilt here: only the members that the game's scripts and stand-ins call. Every collider is a sphere.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x=x;
            this.y=y;
            this.z=z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public Vector3 normalized => this*(1/(float)Math.Sqrt(Dot(this, this)));

        public static float Dot(Vector3 a, Vector3 b) => a.x*b.x+a.y*b.y+a.z*b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y*b.z-a.z*b.y, a.z*b.x-a.x*b.z, a.x*b.y-a.y*b.x);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x+b.x, a.y+b.y, a.z+b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x-b.x, a.y-b.y, a.z-b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x*f, a.y*f, a.z*f);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion{w=1};
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin=origin;
            this.direction=direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider.transform;
    }

    public class Collider : Component
    {
        public float radius=0.5f;
    }

    public class Camera : Component
    {
        const float View_Half_Width=0.57735f;   // tan 30 degrees: a square view 60 degrees wide

        // The camera of the object tagged "MainCamera".
        public static Camera main => Engine.Objects.FirstOrDefault(o=>o.activeInHierarchy && o.tag=="MainCamera")?.GetComponent<Camera>();

        // A ray from the camera through that point of its view, (0,0) to (1,1): the centre looks straight ahead.
        public Ray ViewportPointToRay(Vector3 point)
        {
            var through=new Vector3((point.x-0.5f)*2*View_Half_Width, (point.y-0.5f)*2*View_Half_Width, 1);
            return new Ray(transform.position, transform.TransformDirection(through));
        }
    }

    public static class Physics
    {
        // The nearest active object with a collider that the ray meets within the distance.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit=default;
            float nearest=maxDistance;
            foreach(var target in Engine.Objects)
            {
                var collider=target.GetComponent<Collider>();
                if(collider==null || !target.activeInHierarchy) continue;
                var to_centre=target.transform.position-ray.origin;
                float along=Vector3.Dot(to_centre, ray.direction);
                float inside=collider.radius*collider.radius-(Vector3.Dot(to_centre, to_centre)-along*along);
                if(inside<0) continue;
                float distance=along-(float)Math.Sqrt(inside);
                if(distance<0 || distance>nearest) continue;
                nearest=distance;
                hit.collider=collider;
            }
            return hit.collider!=null;
        }
    }

    public static class Mathf
    {
        public const float Infinity=float.PositiveInfinity;
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color red => new Color{r=1, a=1};
    }

    // There is no editor to draw in: DrawRay draws nothing.
    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 direction, Color color)
        {
        }
    }
}
