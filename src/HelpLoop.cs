/*
 * Fills the help screen's two text meshes in the language index stored in preferences. Start
 * builds one flat array holding seven help texts and then seven Continue labels, both in the same
 * language order. It picks one entry from each half. For Japanese it swaps in a dedicated font and
 * material, and for some languages it adjusts the help text's horizontal scale.
 */
using UnityEngine;

public class HelpLoop : MonoBehaviour
{
    public TextMesh helpGUI, helpContinueGUI;
    public string[] localizedText;
    public int language;
    public Font japaneseFont;
    public Material japaneseFontMaterial;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key was never set, so a missing choice falls back
        // to American English.
        language = PlayerPrefs.GetInt("Language");
        // Entries 0–6 are help texts and 7–13 are Continue labels, both ordered American,
        // Japanese, Spanish, German, Hungarian, French, Italian, matching the indices OnClick
        // stores.
        localizedText = new string[] {
        //American
"Choose three cubes from center\nand the sidelong containers which are alike.\n\nRemove all cubes before the\nsidelong containers become full.\n\nYou can turn the cubes sidelong, up and down\nwith swipe your finger.\n\nYou can zoom in/out the cubes with two fingers.\n\nClick to the watch icon for new\ncubes if you need.",
//Japanese
"中央にあるキューブ群と両端にあるコンテナから３つ同じ絵柄のキューブをタップして下さい。\n\n両端のコンテナが一杯になる前に、全てのキューブを消して下さい。\n\n中央のキューブはスワイプすることで、上下、斜めに回すことができます。\n\nさらにキューブが必要な時は時計アイコンをタップして下さい。",
//Spanish
"Elige tres cubos del centro y de\nlos contenedores de los costados que son iguales\n\nQuitar todos los cubos antes de que\nlos contenedores de los costados se llenen.\n\nPuedes girar los cubos hacia los costados,\nhacia arriba y hacia abajo deslizando tu dedo.\n\nHaz click en el ícono del reloj para\nobtener nuevos cubos, si lo necesitas.",
//German
"Wähle drei gleiche Würfel aus der\nMitte und den Behältern an der Seite aus.\n\nEntferne alle Würfel aus den Behältern\nauf beiden Seiten bevor sie voll werden.\n\nDu kannst die Würfel in alle Richtungen durch\neinfaches Wischen mit dem Finger drehen.\n\nTippe auf das Uhrensymbol\nwenn du mehr Würfel brauchst.",
//Hungarian
"Válasszon ki három ugyanolyan kockát\nközépről, vagy az oldalsó tárolókban!\n\nTüntesse el az összes kockát,\nmielőtt az oldalsó tárolók megtelnek!\n\nA kockákat az ujja csúsztatásával tudja\noldalirányba, illetve fel- és le forgatni.\n\nA kockákat két ujja csúsztatásával tudja nagyítani.\n\nAz órát tartalmazó ikonnal tud\nszükség esetén új kockát kérni az oldalsó tárolókba.",
//French
"Choisissez trois cubes identiques au\ncentre et dans les contenants de chaque côté.\n\nÉliminez tous les cubes avant que\nles contenants de chaque côté soient pleins.\n\nVous pouvez tourner les cubes\nde côté, vers le haut\net vers le bas, en faisant glisser votre doigt.\n\nCliquez sur l’icône de la montre si vous\navez besoin de nouveaux cubes.",
//Italian
"Seleziona tre cubi simili dai contenitori\nnel centro e lungo i lati.\n\nRimuovi tutti i cubi prima che i\ncontenitori ai lati si riempiano.\n\nPuoi spostare i cubi su e giù e lungo\ni lati facendo scorrere le tue dita.\n\nClicca l'icona dell'orologio se\nhai bisogno di nuovi cubi.",
//CONTINUE/END OF GAME
//American
"Continue",
//Japanese
"コンティニュー",
//Spanish
"Continuar",
//German
"Fortfahren",
//Hungarian
"Tovább",
//French
"Continuer",
//Italian
"Continua"
        };
        // Only values 0 through 6 pick a help text; 7 or higher would land in the Continue labels
        // or past the array end.
        helpGUI.text = localizedText[language];
        // Offsets into the second half, so German (3) gives index 10, "Fortfahren".
        helpContinueGUI.text = localizedText[7 + language];
        // Japanese needs both font and renderer material replaced on both meshes, since a TextMesh
        // draws with its renderer's material rather than the font alone.
        if (language == 1)
        {
            // Each language branch keeps the negative x sign and the 0.11 y scale and changes only
            // the x magnitude; languages without a branch keep the scene's scale.
            helpGUI.transform.localScale = new Vector2(-0.065f, 0.11f);
            helpGUI.font = japaneseFont;
            helpGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
            helpContinueGUI.font = japaneseFont;
            helpContinueGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
        }
        if (language == 2)
        {
            // Spanish gets its own horizontal scale for the help text.
            helpGUI.transform.localScale = new Vector2(-0.084f, 0.11f);
        }
        if (language == 4)
        {
            // Hungarian gets its own horizontal scale for the help text.
            helpGUI.transform.localScale = new Vector2(-0.08f, 0.11f);
        }
    }
}
