/*
 * Runs the session for one of several characters. StartGame resets the scene: it requests ads,
 * hides every character and re-parents it here at the origin, hides both backgrounds, moves
 * mh_trans to x 6 and turns off the instrument animators. StartPlayerGame(id) shows one character,
 * loads its hair, brings mh_trans to x 0, turns on its animator and scroll panels and records id,
 * so it must run before ScrollAnimation, MoveInstrument or Photo. Photo moves the character and
 * decor onto a background and plays a sound 0.6 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;


public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Indexed by character id; StartPlayerGame activates one entry and Photo moves it onto a
    /// background.
    /// </summary>
    [SerializeField]
    private GameObject[] _player;
    [SerializeField]
    private Transform mh_trans;
    [SerializeField]
    private HairController _haierController;
    [SerializeField]
    public Animator _anim;
    /// <summary>
    /// _fon[0] is the background for ids 2 and 3, and _fon[1] is the background for ids 0, 1, 4 and
    /// 5.
    /// </summary>
    [SerializeField]
    private GameObject[] _fon;
    /// <summary>
    /// Holds one animator per character from id 1 up, at index id - 1; character 0 has none.
    /// </summary>
    [SerializeField]
    private Animator[] _moveInstrument;
    [SerializeField]
    private GameObject _instrument;
    [SerializeField]
    private HeadMover[] _headMover;
    /// <summary>
    /// _scroll[0] is shown for every character, _scroll[1] only for ids above 0.
    /// </summary>
    [SerializeField]
    private GameObject[] _scroll;
    [SerializeField]
    private GameObject _decor;
    [SerializeField]
    private SaundController _saund;
    /// <summary>
    /// Equals id - 1, the index into _moveInstrument; it is -1 for character 0, which
    /// ScrollAnimation and MoveInstrument guard against.
    /// </summary>
    private int _idAnim;
    private int _id;
    private bool _used;


   public void StartGame()
    {
        MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalmainmenu");
        MyAdsManager.Instance.ShowAd(MyAdsTypes.BannerAd, "bannergame");

        foreach (GameObject _child in _player)
        {
            _child.SetActive(false);
            // Re-parenting back here undoes Photo's move onto a background, and the local
            // transform is reset so each session starts at the origin.
            _child.transform.parent = transform;
            _child.transform.localPosition = new Vector2(0f,0f);
            _child.transform.localRotation = Quaternion.identity;
            _child.transform.localScale = new Vector2(1f, 1f);
            
        }

        _decor.transform.parent = transform;

        _fon[0].SetActive(false);
        _fon[1].SetActive(false);

        mh_trans.position = new Vector3(6, mh_trans.position.y, mh_trans.position.z);


        for (int i = 0; i < _moveInstrument.Length; i++)
        {
            _moveInstrument[i].enabled = false;
        }

        foreach (HeadMover _head in _headMover)
        {
            _head.enabled = true;
        }
        _scroll[1].SetActive(false);
    }



   /// <summary>
   /// id must index _player; above 0 it must also index _moveInstrument at id - 1, so id 3 turns on
   /// animator 2.
   /// </summary>
   public void StartPlayerGame(int id)
    {
        _player[id].SetActive(true);
        _haierController.SetHairPlayer(id);

        mh_trans.position = new Vector3(0,mh_trans.position.y,mh_trans.position.z);
        if (id > 0)
        {
            _moveInstrument[id - 1].enabled = true;
            _scroll[1].SetActive(true);
        }
        _scroll[0].SetActive(true);
        _instrument.SetActive(true);
        _decor.transform.parent = transform;

        _id = id;
        _idAnim = id-1;

        // _id and _idAnim are set before this call because ScrollAnimation reads _idAnim.
        ScrollAnimation("ScrollLeft");

    }

   
  
    public void ScrollAnimation(string name)
    {
     
        // Layer -1 plays the first layer holding that state, and normalized time 0 restarts it
        // even if it is already playing.
        _anim.Play(name, -1, 0f);

        switch (name)
        {
            case "ScrollLeft":
                // After StartGame hides every character and StartPlayerGame shows one, an inactive
                // _player[0] means the id is above 0, so _idAnim is a valid index.
                if (!_player[0].activeSelf)
                {
                    _moveInstrument[_idAnim].Play("FaseScrollLeft");
                }
                break;

            case "ScrollRight":
                if (!_player[0].activeSelf)
                {
                    _moveInstrument[_idAnim].Play("FaseScrollRight");
                }
                break;

        }
    }

    public void MoveInstrument(string name)
    {
        // Character 0 has no instrument animator, so nothing plays for it.
        if(_id != 0)
        {
            _moveInstrument[_idAnim].Play(name);
        }
    }

    public void DoneAnimation()
    {
        _used = false;
    }

 public void Photo()
    {
        // Head movers are turned off so the heads stop following the pointer; StartGame turns them
        // back on.
        foreach (HeadMover _head in _headMover)
        {
            _head.enabled = false;
        }

        MoveInstrument("Photo");

        _decor.transform.parent = _player[_id].transform;
        _scroll[0].SetActive(false);
        _scroll[1].SetActive(false);

        // The coroutine is started by name, so the string must match PhotoDone exactly.
        StartCoroutine("PhotoDone");
       
        // An id outside 0 to 5 skips the background move, though the steps above still run.
        switch (_id)
        {

            case 0:
                        _fon[1].SetActive(true);
                        _player[_id].transform.parent = _fon[1].transform;
                        _instrument.SetActive(false);
                        _fon[1].GetComponent<Animator>().Play("Photo_1");

                        // Each case places the character at local (0, -2.3) on its background with
                        // unit scale and no rotation.
                        _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                        _player[_id].transform.localScale = new Vector2(1f, 1f);
                        _player[_id].transform.localRotation = Quaternion.identity;

                break;


            case 1:
                _fon[1].SetActive(true);
                _player[_id].transform.parent = _fon[1].transform;
                _instrument.SetActive(false);
                // Random.Range with int bounds excludes the upper bound, so this is 0 or 1,
                // picking Photo or Photo_1 about equally; character 0 always plays Photo_1.
                int _photo1 = Random.Range(0, 2);
                if (_photo1 == 0)
                {
                    _fon[1].GetComponent<Animator>().Play("Photo");
                }
                else if (_photo1 == 1)
                {
                    _fon[1].GetComponent<Animator>().Play("Photo_1");
                }
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = Quaternion.identity;
                break;


            case 2:
                _fon[0].SetActive(true);
                _player[_id].transform.parent = _fon[0].transform; 
                _instrument.SetActive(false);
                int _photo2 = Random.Range(0, 2);

                if (_photo2 == 0)
                {
                    _fon[0].GetComponent<Animator>().Play("Photo");

                }else if(_photo2 == 1)
                {
                    _fon[0].GetComponent<Animator>().Play("Photo_1");
                }

                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = Quaternion.identity;
                break;


            case 3:
                _fon[0].SetActive(true);
                _player[_id].transform.parent = _fon[0].transform;
                _instrument.SetActive(false);

                int _photo3 = Random.Range(0, 2);

                if (_photo3 == 0)
                {
                    _fon[0].GetComponent<Animator>().Play("Photo");
                }
                else if (_photo3 == 1)
                {
                    _fon[0].GetComponent<Animator>().Play("Photo_1");
                }

                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = Quaternion.identity;
                break;


            case 4:

                _fon[1].SetActive(true);
                _player[_id].transform.parent = _fon[1].transform;
                _instrument.SetActive(false);
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);

                int _photo4 = Random.Range(0, 2);

                if (_photo4 == 0)
                {
                    _fon[1].GetComponent<Animator>().Play("Photo");

                }
                else if (_photo4 == 1)
                {
                    _fon[1].GetComponent<Animator>().Play("Photo_1");
                }

                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = Quaternion.identity;
                break;


            case 5:
                _fon[1].SetActive(true);
                _player[_id].transform.parent = _fon[1].transform;
                _instrument.SetActive(false);

                int _photo5 = Random.Range(0, 2);

                if (_photo5 == 0)
                {
                    _fon[1].GetComponent<Animator>().Play("Photo");

                }
                else if (_photo5 == 1)
                {
                    _fon[1].GetComponent<Animator>().Play("Photo_1");
                }

                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = Quaternion.identity;
                break;

        }



    }



    IEnumerator PhotoDone()
    {
        // Waits 0.6 seconds of scaled game time before the sound.
        yield return new WaitForSeconds(0.6f);
        _saund.PhotoDone();
    }














}
