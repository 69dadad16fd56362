/*
 * Slides two mirrored columns of menu buttons in and out horizontally, and moves a screen-photo
 * button vertically, by setting world positions from serialized animation curves inside
 * coroutines. Each public f_ method starts one coroutine by its string name, and the static
 * m_isVisible flag decides which of them may start. That flag is written only when a coroutine
 * finishes. Left buttons sit at 100 minus a curve offset and right ones at 100 plus the same
 * offset, so both columns move symmetrically around x = 100. f_Init assigns the static mc_this
 * reference and m_minX.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class C_ButtonMoving : MonoBehaviour
{

    /// <summary>
    /// Static reference to the instance that last ran f_Init; it stays null until f_Init runs.
    /// </summary>
    public static C_ButtonMoving mc_this;

    [SerializeField]
    Transform m_butLeft_0;
    [SerializeField]
    Transform m_butLeft_1;
    [SerializeField]
    Transform m_butLeft_2;

    [SerializeField]
    Transform m_butRigth_0;
    [SerializeField]
    Transform m_butRigth_1;
    [SerializeField]
    Transform m_butRigth_2;

    [SerializeField]
    Transform m_butLeft_Quit;

    [SerializeField]
    Transform m_butRigth_Rate;

    [SerializeField]
    Transform m_butLeft_Back;

    [SerializeField]
    Transform m_butRigth_Foto;

    [SerializeField]
    Transform m_butScreenFoto;

    /// <summary>
    /// Curve 0 drives the Quit/Rate, Back/Foto and screen-photo buttons, and curves 1 to 3 drive
    /// the three numbered button pairs, so each pair can get its own timing; every result is scaled
    /// by 4.6 world units.
    /// </summary>
    [SerializeField]
    AnimationCurve mac_show_0;
    [SerializeField]
    AnimationCurve mac_show_1;
    [SerializeField]
    AnimationCurve mac_show_2;
    [SerializeField]
    AnimationCurve mac_show_3;

    /// <summary>
    /// World x of the screen's bottom-left corner, computed in f_Init.
    /// </summary>
    static float m_minX;

    /// <summary>
    /// Static, so it is shared by every instance of this component.
    /// </summary>
    static uint m_isVisible; //0 - скрыты    2 - показаны

    public void f_Init()
    {
        // Screen point (0,0) is the bottom-left corner, so this gives the leftmost world x seen by
        // the main camera.
        m_minX = Camera.main.ScreenToWorldPoint(Vector3.zero).x;
        mc_this = this;
    }

    public void f_Show()
    {
        // Starts only from the hidden state; m_isVisible stays 0 until the animation ends.
        if (m_isVisible == 0)
            StartCoroutine("Show");
    }

    IEnumerator Show()
    {
        float step = 0;

        // Sets which buttons are active before anything moves: Quit on, Back, Foto and Rate off.
        m_butLeft_Back.gameObject.SetActive(false);
        m_butRigth_Foto.gameObject.SetActive(false);
        m_butLeft_Quit.gameObject.SetActive(true);
        m_butRigth_Rate.gameObject.SetActive(false);

        while (step < 1f)
        {
            // At 1.44 per second the animation lasts about 0.69 s; at 60 fps step grows by roughly
            // 0.024 per frame, about 42 frames, and the last frame can push step slightly past 1.
            step += Time.deltaTime * 1.44f; // подходит

            // 98 and 102 mirror each other around x = 100, as do 98.56 and 101.44; if a curve
            // returns 1, a left button ends at 98.56 − 4.6 = 93.96 and its right partner at 101.44
            // + 4.6 = 106.04.
            m_butLeft_Quit.position = new Vector3(98f - mac_show_0.Evaluate(step) * 4.6f, m_butLeft_Quit.position.y, m_butLeft_Quit.position.z);
            m_butLeft_0.position = new Vector3(98.56f - mac_show_1.Evaluate(step) * 4.6f, m_butLeft_0.position.y, m_butLeft_0.position.z);
            m_butLeft_1.position = new Vector3(98.56f - mac_show_2.Evaluate(step) * 4.6f, m_butLeft_1.position.y, m_butLeft_1.position.z);
            m_butLeft_2.position = new Vector3(98.56f - mac_show_3.Evaluate(step) * 4.6f, m_butLeft_2.position.y, m_butLeft_2.position.z);
            m_butRigth_Rate.position = new Vector3(102f + mac_show_0.Evaluate(step) * 4.6f, m_butRigth_Rate.position.y, m_butRigth_Rate.position.z);
            m_butRigth_0.position = new Vector3(101.44f + mac_show_1.Evaluate(step) * 4.6f, m_butRigth_0.position.y, m_butRigth_0.position.z);
            m_butRigth_1.position = new Vector3(101.44f + mac_show_2.Evaluate(step) * 4.6f, m_butRigth_1.position.y, m_butRigth_1.position.z);
            m_butRigth_2.position = new Vector3(101.44f + mac_show_3.Evaluate(step) * 4.6f, m_butRigth_2.position.y, m_butRigth_2.position.z);

            // Yields once per frame so each position update is rendered before the next.
            yield return null;
        }
        m_isVisible = 2;
    }


    public void f_Hide()
    {
        if (m_isVisible == 2)
            StartCoroutine("Hide");
    }

    IEnumerator Hide()
    {
        // Step runs from 1 down to 0, so the numbered buttons retrace their Show path in reverse
        // while Back and Foto, evaluated at 1 − step, run curve 0 forward.
        float step = 1f;

        m_butLeft_Quit.gameObject.SetActive(false);
        m_butRigth_Rate.gameObject.SetActive(false);
        m_butLeft_Back.gameObject.SetActive(true);
        m_butRigth_Foto.gameObject.SetActive(true);

        while (step > 0f)
        {
            step -= Time.deltaTime * 1.44f; // подходит

            m_butLeft_Back.position = new Vector3(98f - mac_show_0.Evaluate(1f - step) * 4.6f, m_butLeft_Back.position.y, m_butLeft_Back.position.z);
            m_butLeft_0.position = new Vector3(98.56f - mac_show_1.Evaluate(step) * 4.6f, m_butLeft_0.position.y, m_butLeft_0.position.z);
            m_butLeft_1.position = new Vector3(98.56f - mac_show_2.Evaluate(step) * 4.6f, m_butLeft_1.position.y, m_butLeft_1.position.z);
            m_butLeft_2.position = new Vector3(98.56f - mac_show_3.Evaluate(step) * 4.6f, m_butLeft_2.position.y, m_butLeft_2.position.z);
            m_butRigth_Foto.position = new Vector3(102f + mac_show_0.Evaluate(1f - step) * 4.6f, m_butRigth_Foto.position.y, m_butRigth_Foto.position.z);
            m_butRigth_0.position = new Vector3(101.44f + mac_show_1.Evaluate(step) * 4.6f, m_butRigth_0.position.y, m_butRigth_0.position.z);
            m_butRigth_1.position = new Vector3(101.44f + mac_show_2.Evaluate(step) * 4.6f, m_butRigth_1.position.y, m_butRigth_1.position.z);
            m_butRigth_2.position = new Vector3(101.44f + mac_show_3.Evaluate(step) * 4.6f, m_butRigth_2.position.y, m_butRigth_2.position.z);

            yield return null;
        }

        // After the loop, the numbered buttons snap to local x of −6.1 and 6.1, so where they rest
        // does not depend on where the last frame's step landed.
        m_butLeft_0.localPosition = new Vector3(-6.1f, m_butLeft_0.localPosition.y, m_butLeft_0.localPosition.z);
        m_butLeft_1.localPosition = new Vector3(-6.1f, m_butLeft_1.localPosition.y, m_butLeft_1.localPosition.z);
        m_butLeft_2.localPosition = new Vector3(-6.1f, m_butLeft_2.localPosition.y, m_butLeft_2.localPosition.z);

        m_butRigth_0.localPosition = new Vector3(6.1f, m_butRigth_0.localPosition.y, m_butRigth_0.localPosition.z);
        m_butRigth_1.localPosition = new Vector3(6.1f, m_butRigth_1.localPosition.y, m_butRigth_1.localPosition.z);
        m_butRigth_2.localPosition = new Vector3(6.1f, m_butRigth_2.localPosition.y, m_butRigth_2.localPosition.z);
        m_isVisible = 0;
    }

    public void f_ButFotoShow()
    {
        // Runs only while shown; stopping by name first restarts the animation from step 1 instead
        // of running two copies.
        if (m_isVisible == 2)
        {
            StopCoroutine("ButFotoShow");
            StartCoroutine("ButFotoShow");
        }
    }

    IEnumerator ButFotoShow()
    {
        float step = 1f;

        m_butScreenFoto.gameObject.SetActive(true);

        while (step > 0f)
        {
            step -= Time.deltaTime * 1.44f; // подходит

            // The photo button's y follows curve 0 from its step-1 value down to its step-0 value,
            // offset from −8; its z is copied from the Quit button.
            m_butScreenFoto.position = new Vector3(m_butScreenFoto.position.x, -8f + mac_show_0.Evaluate(step) * 4.6f, m_butLeft_Quit.position.z);
            // The remaining lines are Show's positions driven backward, pulling Quit, Rate and the
            // numbered pairs back as step falls.
            m_butLeft_Quit.position = new Vector3(98f - mac_show_0.Evaluate(step) * 4.6f, m_butLeft_Quit.position.y, m_butLeft_Quit.position.z);
            m_butLeft_0.position = new Vector3(98.56f - mac_show_1.Evaluate(step) * 4.6f, m_butLeft_0.position.y, m_butLeft_0.position.z);
            m_butLeft_1.position = new Vector3(98.56f - mac_show_2.Evaluate(step) * 4.6f, m_butLeft_1.position.y, m_butLeft_1.position.z);
            m_butLeft_2.position = new Vector3(98.56f - mac_show_3.Evaluate(step) * 4.6f, m_butLeft_2.position.y, m_butLeft_2.position.z);
            m_butRigth_Rate.position = new Vector3(102f + mac_show_0.Evaluate(step) * 4.6f, m_butRigth_Rate.position.y, m_butRigth_Rate.position.z);
            m_butRigth_0.position = new Vector3(101.44f + mac_show_1.Evaluate(step) * 4.6f, m_butRigth_0.position.y, m_butRigth_0.position.z);
            m_butRigth_1.position = new Vector3(101.44f + mac_show_2.Evaluate(step) * 4.6f, m_butRigth_1.position.y, m_butRigth_1.position.z);
            m_butRigth_2.position = new Vector3(101.44f + mac_show_3.Evaluate(step) * 4.6f, m_butRigth_2.position.y, m_butRigth_2.position.z);

            yield return null;
        }

        m_butLeft_0.localPosition = new Vector3(-6.1f, m_butLeft_0.localPosition.y, m_butLeft_0.localPosition.z);
        m_butLeft_1.localPosition = new Vector3(-6.1f, m_butLeft_1.localPosition.y, m_butLeft_1.localPosition.z);
        m_butLeft_2.localPosition = new Vector3(-6.1f, m_butLeft_2.localPosition.y, m_butLeft_2.localPosition.z);

        m_butRigth_0.localPosition = new Vector3(6.1f, m_butRigth_0.localPosition.y, m_butRigth_0.localPosition.z);
        m_butRigth_1.localPosition = new Vector3(6.1f, m_butRigth_1.localPosition.y, m_butRigth_1.localPosition.z);
        m_butRigth_2.localPosition = new Vector3(6.1f, m_butRigth_2.localPosition.y, m_butRigth_2.localPosition.z);
        // Ends in the hidden state, which lets f_Show start again.
        m_isVisible = 0;
    }

    public void f_ButFotoHide()
    {
        // Unlike f_ButFotoShow this has no m_isVisible check, so it can start from any state.
        StopCoroutine("ButFotoHide");
        StartCoroutine("ButFotoHide");
    }

    IEnumerator ButFotoHide()
    {
        float step = 1f;

        // Restores the same active set as Hide: Back and Foto on, Quit and Rate off.
        m_butLeft_Quit.gameObject.SetActive(false);
        m_butRigth_Rate.gameObject.SetActive(false);
        m_butLeft_Back.gameObject.SetActive(true);
        m_butRigth_Foto.gameObject.SetActive(true);

        while (step > 0f)
        {
            step -= Time.deltaTime * 1.44f; // подходит

            // Evaluated at 1 − step, the photo button runs curve 0 forward while Back and Foto
            // move along with it.
            m_butScreenFoto.position = new Vector3(m_butScreenFoto.position.x, -8f + mac_show_0.Evaluate(1f - step) * 4.6f, m_butLeft_Quit.position.z);
            m_butLeft_Back.position = new Vector3(98f - mac_show_0.Evaluate(1f - step) * 4.6f, m_butLeft_Back.position.y, m_butLeft_Back.position.z);
            m_butRigth_Foto.position = new Vector3(102f + mac_show_0.Evaluate(1f - step) * 4.6f, m_butRigth_Foto.position.y, m_butRigth_Foto.position.z);

            yield return null;
        }
        // The photo button is deactivated only after its motion finishes.
        m_butScreenFoto.gameObject.SetActive(false);
        m_isVisible = 0;
    }
}
