/*
 * Drives the selected salon tool every frame. idInstrument picks a case in Update. That case hides
 * the tool objects it does not use, resizes the bubble colliders, and turns mouse input into calls
 * on Hair strands, Buble objects, the particle effect and the sound controller. Pointer positions
 * pass through the shared worldPoint field, which ToolOnHair both refreshes and uses to move the
 * held tool and hit-test a strand. Nothing runs until _mananger.start is true, and StartGame parks
 * the controller on id 1000 with every tool hidden. Character reactions go through
 * AnimatorControllerOnOff, whose release call with 0 clears the state that held-button calls with
 * 1 and 2 build up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class InstrumentController : MonoBehaviour
{
    /// <summary>
    /// Update does nothing until this object's start flag is true, so tools respond only once the
    /// game has begun.
    /// </summary>
    [SerializeField] private Mananger _mananger;
    [SerializeField] private GameObject[] _hair;
    /// <summary>
    /// Strands that receive tool calls; EndHairWork, the shower case and the hairdryer case walk
    /// the whole array, not just the strand under the pointer.
    /// </summary>
    [SerializeField] private Hair[] _hairClass;

    [SerializeField] private GameObject _comb;
    [SerializeField] private GameObject _scisors;
    [SerializeField] private GameObject _hairGrow;
    [SerializeField] private GameObject _shaver;
    /// <summary>
    /// Cases 8, 9 and 10 index this array directly at 0, 1 and 2, so it needs at least three
    /// entries; the other tool cases hide every entry.
    /// </summary>
    [SerializeField] private GameObject[] _curlet;
    [SerializeField] private GameObject _thump;
    [SerializeField] private GameObject _towel;
    /// <summary>
    /// Cases 11 to 18 read indices 0 through 7, so at least eight colours are needed.
    /// </summary>
    [SerializeField] private Color[] _color;
    /// <summary>
    /// Pool of shampoo bubbles reused in round-robin order by countInputBuble. Each entry needs a
    /// Buble component, and the list must not be empty while shampoo (id 0) is used, because the
    /// current slot is read straight away.
    /// </summary>
    [SerializeField] private List<GameObject> _shampooAll = new List<GameObject>();
    [SerializeField] private GameObject _shampoo;
    /// <summary>
    /// Each of these is given the pointer position once per press of the hairdryer (id 3).
    /// </summary>
    [SerializeField] private Buble[] _buble;
    /// <summary>
    /// Shrunk to 0.1 by 0.1 while shampoo (id 0) is selected and set back to 1 by 1 by every other
    /// tool case except 1000.
    /// </summary>
    [SerializeField] private BoxCollider2D[] _bubleCollider;
    /// <summary>
    /// Pool of shower drops used in turn by countInputShover; each entry needs a ShowerMover
    /// component.
    /// </summary>
    [SerializeField] private List<GameObject> _showerAll = new List<GameObject>();
    /// <summary>
    /// Follows the pointer in shower mode (id 1) and is switched on only there, while the pointer
    /// is above y 2 and left of x 2; every other tool case and each shower release switch it off.
    /// </summary>
    [SerializeField] private GameObject _shaverCollider;
    [SerializeField] private ParticleObj _particle;
    [SerializeField] private PlayerController _player;
    /// <summary>
    /// Sound calls pass the same number as the tool id: 0 for shampoo, 1 for shower, 3 for
    /// hairdryer, 6 for hair grow.
    /// </summary>
    [SerializeField] private SaundController _saund;
    private bool _playSaund = false;
    private bool _usedInstrument;
    /// <summary>
    /// Last pointer position in world space, shared between Update and ToolOnHair; code that reads
    /// it after a ToolOnHair call sees this frame's position.
    /// </summary>
    private Vector2 worldPoint;
    /// <summary>
    /// Next slot in _shampooAll to reuse; runs from 0 to Count-1 and then wraps to 0.
    /// </summary>
    private int countInputBuble;
    /// <summary>
    /// Next slot in _showerAll; advanced by the _timeInput timer rather than once per frame.
    /// </summary>
    private int countInputShover;
    /// <summary>
    /// _playSaund_0, _playSaund_1 and _playSaund_3 each flip between 0 and 1 on each matching call
    /// of AnimatorControllerOnOff, so a sound tied to 0 plays on every other call.
    /// </summary>
    private int _playSaund_0;
    private int _playSaund_1; 
    private int _playSaund_3;
    /// <summary>
    /// Selected tool: ids 0 to 18 each have a case in Update, 1000 means no tool and hides them
    /// all, and any other value falls to default and leaves the tool objects as they were.
    /// </summary>
    public int idInstrument; 
    /// <summary>
    /// Shower drop timer; it grows by ten times the frame time, so it passes 1 about every tenth of
    /// a second.
    /// </summary>
    private float _timeInput;
    /// <summary>
    /// Seconds a soaping or towel reaction has been held; shared by ids 1 and 2 of
    /// AnimatorControllerOnOff and cleared by ids 0 and 3.
    /// </summary>
    private float _timeAnimation;
    /// <summary>
    /// True while a soaping or towel reaction is running, which stops a new random reaction from
    /// being picked every frame.
    /// </summary>
    public bool _usedAnim;
    /// <summary>
    /// Resets the visible tools for a new round: sets id 1000, hides every tool object and shampoo
    /// bubble, and restarts the bubble pool at slot 0. The shower index, timers and sound counters
    /// keep their values.
    /// </summary>
    public void StartGame()
    {
        idInstrument = 1000;
        _comb.SetActive(false);
        _scisors.SetActive(false);
        _hairGrow.SetActive(false);
        _shaver.SetActive(false);
        _thump.SetActive(false);
        _towel.SetActive(false);
        _shaverCollider.SetActive(false);
        foreach (var item in _curlet)
        {
            item.SetActive(false);
        }
        foreach (var item in _shampooAll)
        {
            item.SetActive(false);
        }
        countInputBuble = 0;
    }

    /// <summary>
    /// Draws the held tool at the pointer and returns the hair strand under it, or null.
    /// </summary>
    private Hair ToolOnHair(GameObject tool)
    {
        // Storing the result in a Vector2 keeps only x and y, so assigning it to the tool's
        // position puts the tool at z 0.
        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        tool.transform.position = worldPoint;
        // A zero-length ray works as a point test: it reports a collider overlapping worldPoint,
        // and only a collider tagged Hair yields a strand.
        RaycastHit2D hit = Physics2D.Raycast(worldPoint, Vector2.zero);
        if (hit.collider != null && hit.collider.CompareTag("Hair"))
        {
            return hit.collider.GetComponent<Hair>();
        }
        return null;
    }

    /// <summary>
    /// Ends the comb or the towel on every strand, and gives each combed strand its starting draw
    /// order back.
    /// </summary>
    private void EndHairWork(bool towel)
    {
        // This runs on button release, so every strand gets the end call even if the pointer never
        // touched it.
        foreach (var hair in _hairClass)
        {
            if (towel)
            {
                hair.EntTowel();
            }
            else
            {
                hair.EndCombo();
            }
            // This runs for the towel as well as the comb, and only strands whose comboLayer flag
            // is set are changed, to their stored _comboLayer value.
            if (hair.comboLayer)
            {
                hair.ChangeLayer(hair._comboLayer);
            }
        }
    }
   
    private void Update()
    {
        if (_mananger.start)
        {
         

            // Every case runs each frame while start is set. It first hides the tools it does not
            // use, which is how switching ids clears the previous tool, and then reacts to the
            // mouse. GetMouseButton is true on every held frame, GetMouseButtonDown only on the
            // press frame, and GetMouseButtonUp only on the release frame.
            switch (idInstrument)
            {
                //1
                case 0:
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    // Smaller bubble colliders while shampooing; every other tool case sets them
                    // back to 1 by 1.
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(0.1f, 0.1f);
                    }
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    // Each held frame over a strand places one more bubble, so dragging across
                    // hair leaves a trail until the pool wraps and its oldest bubbles are moved to
                    // the pointer.
                    if (Input.GetMouseButton(0))
                    {                      
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        RaycastHit2D hit = Physics2D.Raycast(worldPoint, Vector2.zero);
                        if (hit.collider != null)
                        {
                            // The soaping reaction needs both a collider under the pointer and a
                            // pointer above y -2.
                            if (worldPoint.y > -2)
                            {                              
                                AnimatorControllerOnOff(1);                               
                            }
                            if (hit.collider.CompareTag("Hair"))
                            {
                                _saund.WorkInstrument(0);
                                // Bubbles are reused in order. With 20 entries, slots 0 to 19 are
                                // filled, and the 21st held frame over hair moves slot 0 again.
                                _shampooAll[countInputBuble].SetActive(true);
                                _shampooAll[countInputBuble].transform.position = worldPoint;
                                int idHair = hit.collider.GetComponent<Hair>().layer;
                                _shampooAll[countInputBuble].GetComponent<Buble>().ActivBuble(150);
                                if (countInputBuble < _shampooAll.Count-1)
                                {
                                    countInputBuble += 1;
                                }
                                else
                                {
                                    countInputBuble = 0;
                                }
                            }
                        }
                        else
                        {
                            // Holding over empty space, with no collider at all under the pointer,
                            // stops the bubble sound.
                            _saund.BubleStop();
                        }
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // A release below y -2 leaves both the reaction and the shampoo sound
                        // untouched.
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y >-2f)
                        {
                            AnimatorControllerOnOff(0);
                            _saund.OffInstrument(0);
                        }
                    }
                    break;
                //2
                case 1:
                    // Shower mode leaves _shaverCollider out of the hide list because it manages
                    // that collider itself below.
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);                    
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        // The collider follows the pointer even while switched off, so it is
                        // already in place when it turns on.
                        _shaverCollider.transform.position = worldPoint;                        
                        // Shower effects run only above y 2; a lower pointer while held does
                        // nothing beyond moving the collider.
                        if (worldPoint.y > 2)
                        {
                            AnimatorControllerOnOff(1);
                            _saund.WorkInstrument(1);
                            if (worldPoint.x< 2)
                            {
                                _shaverCollider.SetActive(true);
                            }
                            else
                            {
                                _shaverCollider.SetActive(false);
                            }
                            // The current drop slot is moved to the pointer and respawned on every
                            // held frame; the slot changes only when the timer below rolls over.
                            _showerAll[countInputShover].SetActive(true);
                            _showerAll[countInputShover].transform.position = worldPoint;
                            _showerAll[countInputShover].GetComponent<ShowerMover>().Spawn();
                            if (countInputShover < _showerAll.Count)
                            {
                                // Example: at 40 fps deltaTime is 0.025, so this adds 0.25 a
                                // frame. After four frames the total is exactly 1, which is not
                                // above 1. The fifth frame makes it 1.25, which advances to the
                                // next drop and restarts the timer at 0.
                                _timeInput += Time.deltaTime*10;
                                if (_timeInput > 1)
                                {
                                    countInputShover += 1;
                                    _timeInput = 0f;
                                }
                            }                          
                            // The index wraps after the last entry, so every drop object is used
                            // in turn.
                            if (countInputShover >= _showerAll.Count)
                            {
                                countInputShover = 0;
                            }
                            // Any bubble whose x lies strictly within 0.1 of the pointer is
                            // flagged clear, whatever its height. For a pointer at x 1.0, a bubble
                            // at 1.05 is flagged and one at 1.2 is not.
                            foreach (var item in _shampooAll)
                            {
                                if (worldPoint.x > item.transform.position.x - 0.1f)
                                {
                                    if (worldPoint.x < item.transform.position.x + 0.1f)
                                    {
                                        item.GetComponent<Buble>().clear = true;
                                    }
                                }
                            }
                            // Every strand gets the shower call on each held frame, whether or not
                            // the pointer is over it.
                            foreach (var item in _hairClass)
                            {
                                item.SetShower();
                            }
                        }
                        
                        
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // Release always switches the collider off and stops the shower sound;
                        // only the reaction depends on the height.
                        _shaverCollider.SetActive(false);
                        _saund.OffInstrument(1);
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //3
                case 2:
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _towel.SetActive(true);
                        // ToolOnHair must run before the height check below, because it is what
                        // refreshes worldPoint for this frame.
                        ToolOnHair(_towel)?.SetTowel();
                        if (worldPoint.y > -2)
                        {
                            AnimatorControllerOnOff(2);
                        }
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // Releasing ends the towel on every strand, not just the touched ones; the
                        // towel object itself stays shown until another id hides it.
                        EndHairWork(true);
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //4
                case 3:
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }               
                    // Runs only on the press frame, so the bubbles get the pointer position once
                    // per press.
                    if (Input.GetMouseButtonDown(0))
                    {
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        // PosParticle aims the effect when the pointer is above y -2 and stops it
                        // when the pointer is below.
                        _particle.PosParticle(worldPoint);
                        if (worldPoint.y > -2)
                        {   
                            for (int i = 0; i < _buble.Length; i++)
                            {
                                _buble[i].SetHairdryer(worldPoint);
                            }
                        }
                    }
                    // GetMouseButton is also true on the press frame, so that frame calls
                    // PosParticle twice and both blocks run.
                    if (Input.GetMouseButton(0))
                    {                  
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        _particle.PosParticle(worldPoint);
                        if (worldPoint.y > -2)
                        {
                            _saund.WorkInstrument(3);
                            AnimatorControllerOnOff(1);
                            for (int i = 0; i < _hairClass.Length; i++)
                            {                                
                                _hairClass[i].SetHairdryer(worldPoint);
                            }
                        }
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // Every strand gets LauerValue(1) on release, at any pointer height.
                        foreach (var item in _hairClass)
                        {
                            item.LauerValue(1);
                        }
                        // The hairdryer sound stops on every release: above y -2 together with the
                        // idle reaction, below it on its own.
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                            _saund.OffInstrument(3);
                        }
                        else
                        {
                            if (Input.GetMouseButtonUp(0))
                            {
                                _saund.OffInstrument(3);
                            }
                        }
                    }
                    break;
                //5
                case 4:
                    // The comb is the only tool this case leaves off the hide list, so it stays
                    // visible after release until another id is chosen.
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {     
                        _comb.SetActive(true);                                               
                        // C# evaluates the ToolOnHair call before the argument, so SetComb
                        // receives the pointer position stored by that call in this frame. If no
                        // strand is under the pointer, no call is made.
                        ToolOnHair(_comb)?.SetComb(worldPoint);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // Passing false selects EndCombo rather than the towel end call.
                        EndHairWork(false);
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);                          
                        }
                    }
                    break;
                //6
                case 5:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    // Scissors act on the press frame only, so SetScisors reaches at most one
                    // strand per click, and dragging while held does nothing.
                    if (Input.GetMouseButtonDown(0))
                    {
                        _scisors.SetActive(true);
                        ToolOnHair(_scisors)?.SetScisors();
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //7
                case 6:
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _hairGrow.SetActive(true);
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        _hairGrow.transform.position = worldPoint;
                        ToolOnHair(_hairGrow)?.SetHairGrow();
                        // The grow sound plays only above y -2, but strands under the pointer are
                        // affected at any height.
                        if (worldPoint.y > -2)
                        {
                            _saund.WorkInstrument(6);
                        }
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // Unlike the comb, scissors and shaver cases, release hides the grow tool
                        // straight away.
                        _hairGrow.SetActive(false);
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            _saund.OffInstrument(6);
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //8
                case 7:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _shaver.SetActive(true);                       
                        // SetShaver runs on every held frame that the shaver is over a strand.
                        ToolOnHair(_shaver)?.SetShaver();
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //9
                case 8:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[2].SetActive(false);
                    _curlet[1].SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _curlet[0].SetActive(true);
                        // idInstrument - 8 turns ids 8, 9 and 10 into 0, 1 and 2, the same number
                        // as the curler shown.
                        ToolOnHair(_curlet[0])?.SetCurlet(idInstrument - 8);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //10
                case 9:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[2].SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _curlet[1].SetActive(true);                       
                        ToolOnHair(_curlet[1])?.SetCurlet(idInstrument - 8);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //11
                case 10:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _curlet[2].SetActive(true);
                        ToolOnHair(_curlet[2])?.SetCurlet(idInstrument - 8);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //12
                case 11:
                    // Cases 11 to 18 never hide _thump and neither move it nor test for hair; they
                    // only show it and set its colour id and colour while the button is held.
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        // Ids and colours pair up in a fixed table. Case 11 gives id 1 with
                        // _color[0], 12 gives id 2 with _color[1], and 13 gives id 0 with
                        // _color[2]. Cases 14 to 18 give ids 3 to 7 with _color[3] to _color[7].
                        _thump.GetComponent<Thumb>()._idColor = 1;
                        _thump.GetComponent<Thumb>().colors = _color[0];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //13
                case 12:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 2;
                        _thump.GetComponent<Thumb>().colors = _color[1];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //14
                case 13:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 0;
                        _thump.GetComponent<Thumb>().colors = _color[2];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //15
                case 14:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 3;
                        _thump.GetComponent<Thumb>().colors = _color[3];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //16
                case 15:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 4;
                        _thump.GetComponent<Thumb>().colors = _color[4];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //17
                case 16:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 5;
                        _thump.GetComponent<Thumb>().colors = _color[5];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //18
                case 17:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 6;
                        _thump.GetComponent<Thumb>().colors = _color[6];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //19
                case 18:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 7;
                        _thump.GetComponent<Thumb>().colors = _color[7];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                // No-tool state set by StartGame: hides every tool object but leaves bubble
                // collider sizes and the shampoo bubbles as they are.
                case 1000:
                    _shaverCollider.SetActive(false);
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _thump.SetActive(false);
                    break;
                // Ids with no case leave every tool object in whatever state the last case set.
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Plays a character reaction through _player and the sound controller. Id 0 is the idle
    /// reaction on release, 1 is soaping and 2 is towel while a tool is held, and 3 is a decoration
    /// reaction. Update calls 1 and 2 on every held frame, so those branches rely on _usedAnim and
    /// _timeAnimation to pick a new random animation at most once every two seconds.
    /// </summary>
    public void AnimatorControllerOnOff(int id)
    {
        switch (id)
        {
            case 0:
                // Random.Range with int bounds excludes the upper bound, so this gives 0 or 1.
                switch (Random.Range(0, 2))
                {
                    case 0:
                        _player.MoveInstrument("ToolSelection");
                        // The happy sound plays only when _playSaund_3 is 0, which with the toggle
                        // below means every other idle reaction.
                        if (_playSaund_3 == 0)
                        {
                            // This gives 3 or 4 here and 5 or 6 in the other branch, each range
                            // tied to one of the two idle animations.
                            int rand = Random.Range(3, 5);
                            _saund.HappyPlayer(rand);
                        }
                        break;
                    case 1:
                        _player.MoveInstrument("ToolSelection_2");
                        if (_playSaund_3 == 0)
                        {
                            int rand = Random.Range(5, 7);
                            _saund.HappyPlayer(rand);
                        }
                        break;
                }
                // Clearing these lets the next held frame pick a fresh soaping or towel reaction,
                // with its surprise sound, straight away.
                _usedAnim = false;
                _timeAnimation = 0f;
                _playSaund_1 = 0;
                _playSaund_0 = 0;
                // Goes from 0 to 1 on one call and back to 0 on the next.
                _playSaund_3 += 1;
                if (_playSaund_3 == 2)
                {
                    _playSaund_3 = 0;
                }
                break;
            case 1:
                // Picks a random soaping animation only when none is running.
                if (_usedAnim == false)
                {
                    switch (Random.Range(0, 3))
                    {
                        case 0:
                            _player.MoveInstrument("Soaping");
                            if (_playSaund_0 == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                            break;
                        case 1:
                            _player.MoveInstrument("Soaping_1");
                            if (_playSaund_0 == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                            break;
                        case 2:
                            _player.MoveInstrument("Soaping_2");
                            if (_playSaund_0 == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                            break;
                    }
                }
                // Counts held time across calls; once it passes two seconds a new animation is
                // allowed. At 0.02 s a frame, that takes roughly 100 consecutive calls.
                _timeAnimation += Time.deltaTime;
                if (_timeAnimation > 2f)
                {
                    _timeAnimation = 0f;
                    _usedAnim = false;
                }
                // This counter flips on each call with id 1, so an animation chosen after the
                // two-second timeout gets the surprise sound only on an even call. The first pick
                // after a release always does, because release resets the counter to 0.
                _playSaund_0 += 1;
                if (_playSaund_0 == 2)
                {
                    _playSaund_0 = 0;
                }
                break;
            case 2:
                // Same pattern as soaping, with towel animations and the _playSaund_1 counter.
                if (_usedAnim == false)
                {
                    switch (Random.Range(0, 3))
                    {
                        case 0:
                            _player.MoveInstrument("Towel_3");
                            if (_playSaund_1 == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                            break;
                        case 1:
                            _player.MoveInstrument("Towel_1");
                            if (_playSaund_1 == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                            break;
                        case 2:
                            _player.MoveInstrument("Towel_2");
                            if (_playSaund_1 == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                            break;
                    }
                }
                _timeAnimation += Time.deltaTime;
                if (_timeAnimation > 2f)
                {
                    _timeAnimation = 0f;
                    _usedAnim = false;
                }
                _playSaund_1 += 1;
                if (_playSaund_1 == 2)
                {
                    _playSaund_1 = 0;
                }
                break;
            // Always plays a happy sound, then clears the reaction state like id 0 but leaves
            // _playSaund_3 unchanged.
            case 3:
                switch (Random.Range(0, 2))
                {
                    case 0:
                        _player.MoveInstrument("Decoration_1");
                        int rand = Random.Range(3, 5);
                        _saund.HappyPlayer(rand);
                        break;
                    case 1:
                        _player.MoveInstrument("Decoration_2");
                        int rand1 = Random.Range(5, 7);
                        _saund.HappyPlayer(rand1);
                        break;
                }
                _usedAnim = false;
                _timeAnimation = 0f;
                _playSaund_1 = 0;
                _playSaund_0 = 0;
                break;
        }

    }
}
