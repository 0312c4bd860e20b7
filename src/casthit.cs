/*
 * Plain record pairing an index and a name with a distance.
 */
using UnityEngine;

struct casthit
{
    public int index; 
    public float distance;
    public string name;

}
