/*
 * Adds one to Save.save.gem, then calls Save.save.plus_gem.
 */
using UnityEngine;

public class Money_gem_plus : MonoBehaviour
{
    public void Plus_gem()
    {
        Save.save.gem ++;
        Save.save.plus_gem();
    }
}
