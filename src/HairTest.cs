/*
 * Lays out a character's hair pieces from a text asset. StartGame splits the text into lines and
 * each line into fields at ';' or '_', and stores the fields by line number. HairData then applies
 * line i to hair[i]: position, a layer value, rotation, scale and a sprite id. The text therefore
 * needs at least as many lines as there are hair objects.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;




public class HairTest : MonoBehaviour
{
    public GameObject[] hair;
    private string[] _lines;
    public TextAsset hairInfo;
    private int _keyLines;
    private char[] _charSumvol;

    private Dictionary<int, List<string>> _dictionaryLines = new Dictionary<int, List<string>>();
    /// <summary>
    /// Lines split on '\n' only; empty lines are dropped and do not count toward the line index.
    /// </summary>
    private string[] _stringSeparators = new string[] {"\n"};

    public void StartGame()
    {
        // Each character lays the hair out afresh.
        _keyLines = 0;
        _dictionaryLines.Clear();
        _lines = hairInfo.text.Split(_stringSeparators, System.StringSplitOptions.RemoveEmptyEntries);//Массив данных строк отдельно

        for (int i = 0; i < _lines.Length; i++)
        {
            List<string> _dictionary = new List<string>();
            List<char> _collection = new List<char>();

            _charSumvol = _lines[i].ToCharArray();
           
            // The last character of each line is never read, so a field is stored only when a
            // separator follows it: "0.5;1;2;x" gives 0.5, 1 and 2, and the x is dropped. Two
            // separators in a row store an empty string.
            for (int j = 0; j < _charSumvol.Length-1; j++)
            {
                if (_charSumvol[j] != ';' && _charSumvol[j] != '_')
                {
                    _collection.Add(_charSumvol[j]);//Массив данных каждой строки 
                  
                }
                else
                {
                    _dictionary.Add(new string(_collection.ToArray()));
                   _collection.Clear();
                }
               
               
                
            
            }

            // Keys run 0, 1, 2 in line order, matching the hair indices in HairData.
            _dictionaryLines.Add(_keyLines, _dictionary);
            _keyLines++;
        }
        HairData();
    }

    private void HairData()
    {
        // Fields are read at fixed positions 0 to 9 and parsed with the en-US culture, so '.' is
        // the decimal point on any device locale. Floats that fail to parse stay 0, while a bad
        // layer or sprite id makes int.Parse throw.
        for (int i = 0; i < hair.Length; i++)
        {
            //.................Положение...........................//
            float x; float.TryParse(_dictionaryLines[i][0], NumberStyles.Any, new CultureInfo("en-US"),out x);
            float y; float.TryParse(_dictionaryLines[i][1], NumberStyles.Any, new CultureInfo("en-US"), out y);
            int layer = int.Parse(_dictionaryLines[i][2]);
            //.................Вращения...........................//
            Quaternion rotation = new Quaternion();
            float.TryParse(_dictionaryLines[i][3], NumberStyles.Any, new CultureInfo("en-US"), out rotation.x);
            float.TryParse(_dictionaryLines[i][4], NumberStyles.Any, new CultureInfo("en-US"), out rotation.y);
            float.TryParse(_dictionaryLines[i][5], NumberStyles.Any, new CultureInfo("en-US"), out rotation.z);
            float.TryParse(_dictionaryLines[i][6], NumberStyles.Any, new CultureInfo("en-US"), out rotation.w);
            //.................Размеры...........................//
            Vector2 sizes = new Vector2();
            float.TryParse(_dictionaryLines[i][7], NumberStyles.Any, new CultureInfo("en-US"), out sizes.x);
            float.TryParse(_dictionaryLines[i][8], NumberStyles.Any, new CultureInfo("en-US"), out sizes.y);

            hair[i].transform.localPosition = new Vector2(x, y);
            hair[i].GetComponent<Hair>().layer = layer;
            hair[i].transform.localRotation = rotation;
            hair[i].transform.localScale = sizes;

            int _id = int.Parse(_dictionaryLines[i][9]);
            hair[i].GetComponent<Hair>().SetSpriteHair(_id);
        }
    }
}
