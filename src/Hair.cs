/*
 * Drives one hair strand sprite. The child _hair object's Y scale is the strand length, which is
 * kept in leng, and the sprite is picked from three style arrays by color and position ids.
 * StartGame records the baseline scale, rotation and sorting order, and SetHaire later restores
 * them and picks the starting look, so StartGame has to run first. The tool methods (shower,
 * dryer, comb, towel, scissors, shaver, grow) rotate, stretch or resize the strand and its
 * BoxCollider2D. Comb and towel only set flags and a target, and Update does the per-frame
 * tracking, while sorting order follows the pointer's distance.
 */
using UnityEngine;

public class Hair : MonoBehaviour {
    //спрайт 
    [SerializeField] private SpriteRenderer _sprietRendereHair;
    //цвета волос
    [SerializeField] private Sprite[] _spriteHair_0;
    /// <summary>
    /// There is one array per curlet id: the one above is 0, this one is 1 and the next is 2.
    /// Inside each array the slot comes from color and position (see SetCurlet), so every array
    /// needs at least 24 entries.
    /// </summary>
    [SerializeField] private Sprite[] _spriteHair_1;
    [SerializeField] private Sprite[] _spriteHair_2;

    //отледить для какого тела волосы она пренадлежит
    [SerializeField] private GameObject _hair;

    //старый скейл
    private Vector2 _startScale;
    /// <summary>
    /// Baseline Y scale of the strand child and the strand's rotation. StartGame saves both and
    /// SetHaire puts them back.
    /// </summary>
    private Vector2 _startScaleHair;
    private Quaternion _startRot;

    /// <summary>
    /// Countdown for the dryer flutter. The first mirror comes after 0.5 s of drying, and after
    /// that SetHairdryer resets it to 0.05 s. Nothing resets it when drying stops, so the next
    /// drying carries on from where it left off.
    /// </summary>
    private float _timeCount = 0.5f;
    /// <summary>
    /// Current X scale of the strand child. SetHairdryer flips its sign, so it holds either the
    /// baseline width or its mirror.
    /// </summary>
    private float _xScale;

    //следить за размером
    public float leng;
    /// <summary>
    /// combo turns on the comb tracking in Update, which also needs comboEnd. EndCombo, EntTowel,
    /// SetHairGrow and SetHaire clear it.
    /// </summary>
    private bool combo;
    /// <summary>
    /// comboEnd works as a "tool held" flag. Together with combo or _towel it enables Update's comb
    /// or drag branch. With _towel set and comboEnd false, Update eases the strand back to leng
    /// instead.
    /// </summary>
    private bool comboEnd;
    /// <summary>
    /// SetTowel sets _towel. It is cleared when the towel's return easing settles, or by
    /// SetHairGrow.
    /// </summary>
    private bool _towel;
    /// <summary>
    /// Comb point fixed by SetComb. Update keeps aiming and stretching toward it until combo is
    /// cleared.
    /// </summary>
    private Vector3 _posCombo;
    /// <summary>
    /// Last pointer position in world units and its distance to the strand times ten. ComboLayer
    /// and LauerValue(0) write both.
    /// </summary>
    private Vector2 posInput;
    public float distsnse;
    /// <summary>
    /// Position id 0, 1 or 2 from SetSpriteHair, defaulting to 0. It chooses one of three
    /// neighbouring sprite slots.
    /// </summary>
    private int _idHairPos;
    /// <summary>
    /// Color id 0..7, or -1 right after SetHaire resets it. SetColor does nothing when the id it
    /// gets matches this value.
    /// </summary>
    public int _idHairColor;
    /// <summary>
    /// Curlet id 0..2, which chooses the sprite array, or -1 after a reset. With any other value
    /// SetColor assigns no sprite.
    /// </summary>
    private int _idHairCurlet;
    /// <summary>
    /// Base sorting order. LauerValue(0) and ComboLayer overwrite positive values with
    /// pointer-based ones, and they handle zero and negative values in separate branches.
    /// </summary>
    public int layer;
    /// <summary>
    /// While this is true, Update calls ComboLayer every frame. SetComb and SetTowel set it, and in
    /// this class only ChangeLayer clears it.
    /// </summary>
    public bool comboLayer;
    /// <summary>
    /// Y offset tracked for the BoxCollider2D. It is 0.6 after SetHaire, cuts lower it and growth
    /// raises it.
    /// </summary>
    private float yLenge;
    public int _comboLayer;
    public bool used;



    //начало игры
    public void StartGame() {
        //зранить основные настройки скейло и позицию
        _startScale = transform.localScale;
        // This has to run before SetHaire. Until it does, the saved scales are zero vectors, and
        // SetHaire would shrink the strand to nothing.
        _startScaleHair = _hair.transform.localScale;
        _startRot = transform.localRotation;
        // Applies the configured layer right away. _comboLayer keeps a copy of this starting
        // layer.
        _sprietRendereHair.sortingOrder = layer;
        // Seeds the dryer flip with the baseline width, so the first mirror turns it negative.
        _xScale = _hair.transform.localScale.x;
        _comboLayer = layer;
    }

    //установить спрайт
    public void SetSpriteHair(int id) {
        // Maps the given id to a sprite position: 1 gives 0, 7 gives 1 and 9 gives 2. Any other id
        // leaves the previous position in place. Call this before SetHaire or SetColor, because
        // they read the position when they pick a sprite.
        switch (id) {
            case 1:
                _idHairPos = 0;
                break;
            case 7:
                _idHairPos = 1;
                break;
            case 9:
                _idHairPos = 2;
                break;
        }
    }


    /// <summary>
    /// установить параметры
    /// </summary>
    /// <param name="idSprite">вид</param>
    /// <param name="lenj">длинное в каждом случае новое</param>
    public void SetHaire(int idSprite, float lenj) {
        
        // Both ids are set to -1 so that SetColor below sees a change and assigns a sprite, even
        // when the color matches the previous one.
        _idHairColor = -1;
        _idHairCurlet = -1;
        // Drops the comb state and restores the saved layer, scale and rotation, so a reused
        // strand starts from the baseline. _towel and comboLayer are not touched here.
        comboEnd = false;
        combo = false;
        _sprietRendereHair.sortingOrder = layer;
        transform.localScale = _startScale;
        _hair.transform.localScale = _startScaleHair;
        transform.localRotation = _startRot;
        // leng starts as the restored baseline length, and every tool method works from this
        // value.
        leng = _hair.transform.localScale.y;
        //*хитбокс
        GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.6f);
        // The collider is one unit taller than the strand, so leng 1.0 gives a height of 2.0. The
        // cut, shave and grow methods keep this leng + 1 rule.
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x,(leng + 1));
        // Keeps yLenge in step with the 0.6 offset set just above.
        yLenge = 0.6f;
        // Each look sets _idHairCurlet first, so SetColor picks the sprite from the right array.
        // SetCurlet then finds the same id and returns without changing anything. An idSprite
        // outside 0..5 leaves the sprite as it was and both ids at -1.
        switch (idSprite) {
            case 0:
                _idHairCurlet = 0;
                SetColor(0);
                SetCurlet(0);
                break;
            case 1:
                _idHairCurlet = 0;
                SetColor(0);
                SetCurlet(0);
                break;
            case 2:
                _idHairCurlet = 1;
                SetColor(4);
                SetCurlet(1);
                break;
            case 3:
                _idHairCurlet = 0;
                SetColor(6);
                SetCurlet(0);
                break;
            case 4:
                _idHairCurlet = 2;
                SetColor(6);
                SetCurlet(2);
                break;
            case 5:
                _idHairCurlet = 2;
                SetColor(6);
                SetCurlet(2);
                // Style 5 is style 4 made 0.2 shorter, so a baseline of 1.0 becomes 0.8. leng is
                // read again so later tools work from the shorter length. The collider was sized
                // before this step and keeps the unshortened height.
                _hair.transform.localScale = new Vector2(_hair.transform.localScale.x,_hair.transform.localScale.y -0.2f);
                leng = _hair.transform.localScale.y;
                break;
            
        }
    }

    //волосы после душа
    public void SetShower() {
        // Clearing comboEnd stops the comb and drag branches. A towel that is still flagged goes
        // back to easing toward leng in Update.
        comboEnd = false;
        // Removes any comb or towel stretch by going back to the stored length.
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        // This quaternion is a 180-degree turn about Z, so the strand points opposite to its
        // unrotated direction.
        transform.rotation = new Quaternion(0,0,1,0);
        //если меняем слои
        if (layer > 1 && Input.GetMouseButton(0)) {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (mousePosition.y > 2) {
                // This distsnse is a local variable, so the public field with the same name keeps
                // its previous value.
                float distsnse = Vector2.Distance(new Vector2(mousePosition.x, 5), transform.position) * 10;
                layer = 65 - (int)distsnse;
            }


        }
        // This runs even when the layer branch is skipped, so the renderer always ends up showing
        // the stored layer.
        _sprietRendereHair.sortingOrder = layer;
    }

    //искусственное обдувание
    public void SetHairdryer(Vector3 pos) {
        
        Vector3 dir = pos - this.transform.position;
        dir.Normalize();
        comboEnd = false;
        // atan2(x, -y) gives 0 degrees when the dryer is straight below and 180 when it is
        // straight above. The strand's up axis therefore points away from the dryer, the opposite
        // of the comb formula in Update.
        float angle = Mathf.Atan2(dir.x, -dir.y) * Mathf.Rad2Deg;

        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        // Each dryer call re-sorts the strand by pointer distance.
        LauerValue(0);
        // Counts down by Time.deltaTime, so the flips match elapsed time only when this method is
        // called once per frame.
        _timeCount -= Time.deltaTime;
        if (_timeCount < 0) {
            _timeCount = 0.05f;
            // Mirrors the strand on X. With the 0.05 s reset this makes the strand flutter while
            // the dryer stays on it.
            _xScale = -_xScale;
        }
        // Y is reset to leng here, so any comb stretch is dropped while drying.
        _hair.transform.localScale = new Vector2(_xScale, leng);

    }
    /// <summary>
    /// расчесывать волосы
    /// </summary>
    /// <param name="pos"></param>
    public void SetComb(Vector3 pos) {
        // Only records the target and raises flags. Update does the stretching and aiming each
        // frame until EndCombo, EntTowel, SetHairGrow or SetHaire clears combo.
        combo = true;
        comboEnd = true;
        _posCombo = pos;
        // Also makes Update call ComboLayer each frame, which lifts strands with a positive layer
        // to order 66 or above.
        comboLayer = true;
    }

    //полотенце
    public void SetTowel() {
        // The towel takes no point: the drag follows the live pointer in Update.
        _towel = true;
        // comboEnd true together with _towel selects Update's drag branch instead of the return
        // easing.
        comboEnd = true;
        comboLayer = true;
    }
    //закончить расчесывание
    public void EndCombo() {
        // Stops the comb branch in Update. comboLayer stays true, so ComboLayer keeps re-sorting
        // positive layers every frame until ChangeLayer is called.
        comboEnd = false;
        combo = false;
        if (layer > 0) {
            _sprietRendereHair.sortingOrder = layer;
        }

    }

    //закончить с полотенцем
    public void EntTowel() {
        // With _towel still true and comboEnd false, Update eases the strand back to leng and
        // clears _towel once it is within 0.02.
        comboEnd = false;
        combo = false;
        if (layer > 0) {
            _sprietRendereHair.sortingOrder = layer;
        }
    }

    /// <summary>
    /// поменять слой
    /// </summary>
    /// <param name="idNew">новый слой</param>
    public void ChangeLayer(int idNew) {
        // Sets a fixed order and stops the per-frame re-sorting started by SetComb or SetTowel.
        layer = idNew;
        _sprietRendereHair.sortingOrder = idNew;
        comboLayer = false;
    }

    /// <summary>
    /// активация расчесывания
    /// </summary>
    public void ComboLayer() {
        // The order is 66 plus ten times the pointer distance, truncated, so 0.5 units gives 71.
        // Every result is at least 66, which is above the 65-based range of LauerValue(0), and
        // farther strands get higher orders here. Layers of 0 or less are left alone.
        posInput = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        distsnse = Vector2.Distance(posInput, transform.position) * 10;
        if (layer > 0) {
            _sprietRendereHair.sortingOrder = 66 + (int)distsnse;
            // layer itself is overwritten, so EndCombo and EntTowel later reapply this
            // pointer-based value. _comboLayer still holds the value from StartGame.
            layer = 66 + (int)distsnse;
        }
    }

    /// <summary>
    /// Runs four steps in order: towel return, comb tracking, towel drag, then the layer refresh.
    /// Because the drag step comes after the comb step, the drag's rotation wins for that frame
    /// when both are active.
    /// </summary>
    void Update() {
        //полотенце
        if (_towel && !comboEnd) {
            // Moves the strand length toward leng by a factor of 20 × deltaTime per frame, about a
            // third of the gap at 60 fps. Vector2.Lerp clamps the factor at 1, so a long frame
            // snaps straight to leng.
            _hair.transform.localScale = Vector2.Lerp(_hair.transform.localScale, new Vector2(_hair.transform.localScale.x, leng), 20 * Time.deltaTime);
            // Once the length is within 0.02 of leng, comboEnd and _towel flip, so neither towel
            // branch runs again until SetTowel.
            if (_hair.transform.localScale.y > (leng - 0.02f) && _hair.transform.localScale.y < (leng + 0.02f)) {
                comboEnd = true;
                _towel = false;
            }
        }
        //расчесывать
        if (combo && comboEnd) {
            //расстояние до руки и изменение длинны волос
            float distance = Vector2.Distance(transform.position, _posCombo);
            // The strand stretches only while the comb is within twice leng. Its Y becomes half
            // the distance plus 0.2, so leng 1.0 with the comb 1.2 away gives 0.8. Beyond that
            // range the last stretch stays. leng itself never changes here, so SetShower, the
            // dryer and the towel return can restore it.
            if (distance < (leng * 2)) {
               
                _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, distance / 2 + 0.2f);
            }
            
            Vector3 dir = _posCombo - this.transform.position;
            dir.Normalize();
            // atan2(-x, y) is 0 when the comb is straight above and 90 when it is to the left, so
            // the strand's up axis points at the comb.
            float angle = Mathf.Atan2(-dir.x, dir.y) * Mathf.Rad2Deg;

            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        //полотенце
        if (_towel && comboEnd) {
            // The towel reads the live pointer instead of a stored point, then uses the same
            // stretch and aim rules as the comb.
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            pos.z = 0;
            float distance = Vector2.Distance(transform.position, pos);
            if (distance < (leng * 2)) {

                _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, distance / 2 + 0.2f);
            }

            Vector3 dir = pos - this.transform.position;
            dir.Normalize();
            float angle = Mathf.Atan2(-dir.x, dir.y) * Mathf.Rad2Deg;

            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        //активировать изменения слой
        if (comboLayer) {
            // While the flag is set, the sorting order is refreshed every frame.
            ComboLayer();
        }

    }


    /// <summary>
    /// вызов складывающий вызов
    /// </summary>
    /// <param name="idVal">какой вызов больше?</param>
    public void LauerValue(int idVal) {
        //изменение слоя каждый раз
        if (idVal == 0) {
            // SetHairdryer calls this each frame. For a positive layer the order becomes 65 minus
            // ten times the truncated pointer distance, so 1.37 units gives 13 and order 52, and
            // the result is stored back into layer. A pointer distance of 6.5 units or more drives
            // layer to zero or below, and later calls then take the other branches.
            posInput = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            distsnse = Vector2.Distance(posInput, transform.position) * 10;
            if (layer > 0) {
                _sprietRendereHair.sortingOrder = 65 - (int)distsnse;
                layer = _sprietRendereHair.sortingOrder;
            } else if (layer < 0) {
                // A negative layer acts as a fixed base. The order drops by the distance term, but
                // layer keeps its value.
                _sprietRendereHair.sortingOrder = layer - (int)distsnse;
            } else if (layer == 0) {
                // Zero is raised to 1 without changing the order on this call, and the next call
                // uses the positive branch.
                layer = 1;
            }

        } else if (idVal == 1) {
            // idVal 1 only reapplies the stored layer. Any other idVal does nothing.
            _sprietRendereHair.sortingOrder = layer;
        }
    }

    //стрижка
    public void SetScisors() {
        // Setting comboEnd stops the towel return easing in Update. If combo or _towel is still
        // set, it turns the comb or drag branch back on.
        comboEnd = true;
        // The test reads the strand's current scale, not leng. Each snip takes 0.03 off leng and
        // 0.01 off the collider offset, so leng 1.0 with offset 0.6 becomes 0.97 with 0.59. The
        // step can undershoot: a scale of 0.66 gives 0.63, and only the next snip lifts it to
        // 0.65.
        if (_hair.transform.localScale.y > 0.65f) {
            leng -= 0.03f;
            yLenge -= 0.01f;
            GetComponent<BoxCollider2D>().offset = new Vector2(0, yLenge);
        } else if (_hair.transform.localScale.y <= 0.65f) {
            leng = 0.65f;
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.3f);
        }
        // Applies leng to the strand, which drops any comb stretch, and keeps the collider at leng
        // + 1.
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x, (leng + 1));
    }

    /// <summary>
    /// Works like SetScisors with steps of 0.2 and 0.1: leng 1.2 drops to 1.0 and the offset from
    /// 0.6 to 0.5. It leaves comboEnd alone, so the comb and towel tracking state is unchanged. A
    /// strand at 0.7 drops to 0.5, and the next pass clamps it to 0.65.
    /// </summary>
    public void SetShaver() {
        if (_hair.transform.localScale.y > 0.65f) {
            leng -= 0.2f;
            yLenge -= 0.1f;
            GetComponent<BoxCollider2D>().offset = new Vector2(0, yLenge);
        } else if (_hair.transform.localScale.y <= 0.65f) {
            leng = 0.65f;
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.3f);
        }
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x, (leng + 1));
    }

    //конец - отрастить волосы :D
    public void SetHairGrow() {
        // Clears every flag Update checks except comboLayer, so comb tracking, dragging and towel
        // easing all stop before the strand grows.
        comboEnd = true;
        _towel = false;
        combo = false;
        //теперь волосы старые не нужны
        leng = _hair.transform.localScale.y;
        // Shows the strand again if its renderer had been disabled.
        if(_sprietRendereHair.enabled == false) {
            _sprietRendereHair.enabled = true;
        }
        //отрастить к максимуму 
        if (leng < 2) {
            leng += 0.02f;
            yLenge += 0.01f;
        }
        
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x, (leng + 1));
        // The offset is written on every call, including after the length has stopped growing.
        GetComponent<BoxCollider2D>().offset = new Vector2(0, yLenge);
    }

    /// <summary>
    /// разные тития причесок
    /// </summary>
    /// <param name="idCurlet">по id</param>
    public void SetCurlet(int idCurlet) {
        // Changes the sprite only when the curlet id changes, using the stored color and position.
        // If the color is -1 or outside 0..7, or the position is outside 0..2, no sprite is
        // assigned but the new curlet id is still recorded. A following SetColor call then picks
        // the sprite.
        if (_idHairCurlet != idCurlet) {
            switch (idCurlet) {
                // Curlet 0 reads _spriteHair_0, 1 reads _spriteHair_1 and 2 reads _spriteHair_2.
                // Any other id assigns nothing.
                case 0:
                    switch (_idHairColor) {
                        case 0:
                            // Inside each array, colors 0 to 3 use slot color × 3 + position, so
                            // color 2 at position 1 is slot 7.
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[2];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[5];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[8];
                                    break;
                            }
                            break;
                        case 3:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[11];
                                    break;
                            }
                            break;
                        // Colors 4, 5 and 6 start at slots 15, 18 and 21, and color 7 uses 12 to
                        // 14, so the slot order differs from the color order.
                        case 4:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[17];
                                    break;
                            }
                            break;
                        case 5:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[20];
                                    break;
                            }
                            break;
                        case 6:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[23];
                                    break;
                            }
                            break;
                        case 7:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[14];
                                    break;
                            }
                            break;
                    }
                    break;
                case 1:
                    switch (_idHairColor) {
                        case 0:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[2];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[5];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[8];
                                    break;
                            }
                            break;
                        case 3:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[11];
                                    break;
                            }
                            break;
                        case 4:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[17];
                                    break;
                            }
                            break;
                        case 5:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[20];
                                    break;
                            }
                            break;
                        case 6:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[23];
                                    break;
                            }
                            break;
                        case 7:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[14];
                                    break;
                            }
                            break;
                    }
                    break;
                case 2:
                    switch (_idHairColor) {
                        case 0:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[2];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[5];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[8];
                                    break;
                            }
                            break;
                        case 3:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[11];
                                    break;
                            }
                            break;
                        case 4:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[17];
                                    break;
                            }
                            break;
                        case 5:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[20];
                                    break;
                            }
                            break;
                        case 6:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[23];
                                    break;
                            }
                            break;
                        case 7:
                            switch (_idHairPos) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[14];
                                    break;
                            }
                            break;
                    }
                    break;

            }
            // Recorded after the switch, so a later call with the same id is skipped even if no
            // sprite was set.
            _idHairCurlet = idCurlet;
        }
    }

    /// <summary>
    /// разные цвета волос
    /// </summary>
    /// <param name="idColor">какой цвет 0-7</param>
    public void SetColor(int idColor) {
        // Works the other way round from SetCurlet. Only a new color id triggers work. The array
        // comes from the stored curlet id, and the slot comes from the new color and the stored
        // position, using the same slot rules. For example, color 4 at position 2 with curlet 1
        // reads _spriteHair_1[17].
        if (_idHairColor != idColor) {
            switch (idColor) {
                case 0:
                    switch (_idHairPos) {
                        case 0:
                            // A curlet of -1 matches no case, so the sprite stays unchanged.
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[0];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[0];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[1];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[1];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[2];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[2];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[2];
                                    break;
                            }
                            break;
                    }
                    break;
                case 1:
                    switch (_idHairPos) {
                        case 0:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[3];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[3];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[4];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[4];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[5];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[5];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[5];
                                    break;
                            }
                            break;
                    }
                    break;
                case 2:
                    switch (_idHairPos) {
                        case 0:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[6];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[6];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[7];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[7];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[8];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[8];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[8];
                                    break;
                            }
                            break;
                    }
                    break;
                case 3:
                    switch (_idHairPos) {
                        case 0:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[9];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[9];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[10];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[10];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[11];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[11];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[11];
                                    break;
                            }
                            break;
                    }
                    break;
                case 4:
                    switch (_idHairPos) {
                        case 0:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[15];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[15];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[16];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[16];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[17];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[17];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[17];
                                    break;
                            }
                            break;
                    }
                    break;
                case 5:
                    switch (_idHairPos) {
                        case 0:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[18];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[18];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[19];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[19];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[20];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[20];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[20];
                                    break;
                            }
                            break;
                    }
                    break;
                case 6:
                    switch (_idHairPos) {
                        case 0:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[21];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[21];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[22];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[22];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[23];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[23];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[23];
                                    break;
                            }
                            break;
                    }
                    break;
                // Color 7 maps to slots 12 to 14, which sit between the slots of colors 3 and 4.
                case 7:
                    switch (_idHairPos) {
                        case 0:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[12];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[12];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[13];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[13];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet) {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[14];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[14];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[14];
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // Stored even when no sprite was assigned, the same as in SetCurlet.
            _idHairColor = idColor;
        }
    }
    }
