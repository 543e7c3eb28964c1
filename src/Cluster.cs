/*
 * Groups string IDs under one Configuration.Footsize value. IDs keep insertion order and may
 * repeat, since addXModule never checks for duplicates.
 */
using System;
using System.Collections;

public class Cluster
{
    ArrayList xmodules = new ArrayList();
    Configuration.Footsize size;

    public Cluster() { }

    public void addXModule(String ID)
    {
        xmodules.Add(ID);
    }

    /// <summary>
    /// Returns the internal list itself, so callers that change it change the cluster.
    /// </summary>
    public System.Collections.ArrayList getIDs()
    {
        return xmodules;
    }

    public bool contains(String ID)
    {
        return xmodules.Contains(ID);
    }

    public void setSize(Configuration.Footsize size)
    {
        this.size = size;
    }

    public Configuration.Footsize getSize()
    {
        return size;
    }

}
