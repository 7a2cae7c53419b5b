/*
 * Turns submitted input into license plate text by stripping symbols and capping it at 14
 * characters, then shows it on the menu label, stores it in Level and updates the vehicle chooser.
 */
using UnityEngine;

[RequireComponent(typeof(UIInput))]
public class TextInput : MonoBehaviour
{
    UIInput mInput;
    public MainMenu mainMenu;

    void Start()
    {
        mInput = GetComponent<UIInput>();
        mInput.label.maxLineCount = 1;
    }

    public void OnSubmit()
    {
        string text = NGUIText.StripSymbols(mInput.value);
        if (text.Length > 14) text = text.Substring(0, 14);

        // If stripping leaves nothing, the current plate stays unchanged.
        if (!string.IsNullOrEmpty(text))
        {
            mainMenu.mCarplate_label.text = text;
            mInput.isSelected = false;
            Level.SetLicensePlateText(text);
            mainMenu.vehChooser.UpdateLicensePlate();
        }
    }

}
