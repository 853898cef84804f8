// Stand-in for the SmartIAP store plugin (billing, not rebuilt): every purchase answers unpaid, and
// nothing is stored.
using UnityEngine;

public class SmartIAP
{
    static readonly SmartIAP instance = new SmartIAP();

    public static SmartIAP Instance()
    {
        return instance;
    }

    public void Purchase(string sku)
    {
        Debug.Log("The purchase of " + sku + " was not completed");
    }
}
