/*
 * Holds a mutable x/y integer pair; the constructor stores values unchecked.
 */
using UnityEngine;

public class CHR_HIT_POINT
{
    public int x;
    public int y;

    public CHR_HIT_POINT( int x, int y )
    {
        this.x = x;
        this.y = y;

    }
}
