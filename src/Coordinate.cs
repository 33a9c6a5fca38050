/*
 * A map position given as kingdom, x and y, decoded from keys k, x and y. A missing key leaves its
 * field unchanged.
 */
using System.Collections;

public class Coordinate
{
    public int K;
    public int X;
    public int Y;

    public void Decode(Hashtable data)
    {
        DB.DatabaseTools.UpdateData(data, "k", ref K);
        DB.DatabaseTools.UpdateData(data, "x", ref X);
        DB.DatabaseTools.UpdateData(data, "y", ref Y);
    }
}
