/*
 * Opens the store example window as soon as this component starts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Soomla.Store.Example
{
    public class Example : MonoBehaviour
    {
        void Start()
        {
            ExampleWindow.OpenWindow();
        }

    }
}
