/*
 * Balance contract: change the balance directly, read it through a callback.
 */
using UnityEngine;

public interface ICurrencyManager 
{
    void IncBalance(int amount);
    void DecBalance(int amount);
    void SetBalance(int newbalance);
    void GetBalance(System.Action<int> Callback);

    

}
