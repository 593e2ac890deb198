using UnityEngine;

public class Gyzmo : MonoBehaviour
{
       /// <summary>
       /// Editor-only marker: a blue sphere of radius 0.51 placed 0.5 units along the object's
       /// forward axis.
       /// </summary>
       private void OnDrawGizmos()
       {
            Gizmos.color = Color.blue;
            //position of center is the position of this object + the forward of the arrow
            Gizmos.DrawSphere(transform.position + transform.forward*0.5f, 0.51f);
       }
}
