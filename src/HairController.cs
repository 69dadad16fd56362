using UnityEngine;

public class HairController : MonoBehaviour {
    [SerializeField] private Hair[] _hair;
    [SerializeField] private HairTest _hairTest;



    //установит необходимые волосы, так как игрок за свою жизнь прошел ряд событий, в том числе и вида волос (меняли)?
    public void SetHairPlayer(int idPlayer) {
        // StartGame on _hairTest runs before any strand is reset.
        _hairTest.StartGame();
        for(int i = 0;i < _hair.Length; i++) {
            // SetHaire resets each strand from its own stored start scale; the passed Y scale is
            // not read.
            _hair[i].SetHaire(idPlayer, _hair[i].transform.localScale.y);
        }
    }
}
