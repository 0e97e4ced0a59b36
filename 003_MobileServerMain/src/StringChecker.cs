/*
 * Accepts a typed character only if it falls inside a range of the sheet's Unicode character set
 * table, returning it unchanged, or '\0' otherwise.
 */
using UnityEngine;


class StringChecker: SingletonFactory<StringChecker>
{   
    public char SpecialChracterCheckerForUiInput(string str, int charIndex, char addedChar) {
        var unicodeCharacterData = SingletonFactory<DataSheet>.Ins().GetUnicodeCharacterSetDictionary();
        
        foreach (var chr in unicodeCharacterData) {
            if (addedChar >= chr.Value.MinimumChar && addedChar <= chr.Value.MaximumChar) {
                return addedChar;
            }
        }
        
        return '\0';
    }
}
