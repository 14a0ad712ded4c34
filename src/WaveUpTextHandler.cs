/*
 * Animates a two-part text display, a label and a counter, by shrinking each to scale 1 while
 * raising its alpha, and reports progress through the public state field. Awake must run before
 * Init, because Init and Update use the renderers it caches. Init enables the component, sets both
 * alphas to zero and the scales to 5 and 10, and starts the first phase. Update then advances the
 * phases each frame unless the game is paused. Clear disables the component and sets state to
 * NONE. The label and counter phases share the one currentScale field.
 */
using System;
using Boo.Lang.Builtins;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class WaveUpTextHandler : MonoBehaviour
{
    [NonSerialized]
    public static int WAVE_FADE_IN = 0;

    /// <summary>
    /// Starts as NONE; other code can watch for DONE, which is set only after both alphas equal
    /// exactly 1.
    /// </summary>
    public int state = WaveUpTextHandler.NONE;

    /// <summary>
    /// Scale of whichever object is shrinking: 5 from Init for the label, then 10 for the counter.
    /// </summary>
    private float currentScale;

    public Transform textWaveTransform;

    public Transform textWaveCounterTransform;

    private MeshRenderer textWaveRenderer;

    private MeshRenderer textWaveCounterRenderer;

    [NonSerialized]
    public static int NONE = -1;

    [NonSerialized]
    public static int WAVE_COUNTER_FADE_IN = 1;

    [NonSerialized]
    public static int COMPLETE_FADE_IN = 2;

    [NonSerialized]
    public static int DONE = 3;

    public virtual void Awake()
    {
        // Both renderers are cast to MeshRenderer and cached here.
        textWaveRenderer = (MeshRenderer)textWaveTransform.renderer;
        textWaveCounterRenderer = (MeshRenderer)textWaveCounterTransform.renderer;
    }

    public virtual void Init()
    {
        this.enabled = true;
        this.state = WaveUpTextHandler.WAVE_FADE_IN;
        this.currentScale = 5f;
        this.textWaveRenderer.enabled = true;
        // Color is a struct, so it is copied, changed and assigned back; changing the copy alone
        // would leave the material unchanged.
        Color c = this.textWaveRenderer.material.color;
        c.a = 0;
        this.textWaveRenderer.material.color = c;
        // Matches currentScale, so the first Update shrinks from 5 without a jump.
        this.textWaveTransform.localScale = new Vector3(5, 5, 5);
        this.textWaveCounterRenderer.enabled = true;
        Color c2 = this.textWaveCounterRenderer.material.color;
        c2.a = 0;
        this.textWaveCounterRenderer.material.color = c2;
        this.textWaveCounterTransform.localScale = new Vector3(10, 10, 10);
    }

    public virtual void Update()
    {
        if (LoopHandler.gameInPause)
            return;
        float deltaTime = Time.deltaTime;
        // Caps the step at 1/16 s, so one long frame shrinks the label by at most 0.3125 and the
        // counter by at most 0.625, and raises alpha by at most 0.0625.
        if (deltaTime > 0.0625f)
            deltaTime = 0.0625f;
        if (this.state == WaveUpTextHandler.WAVE_FADE_IN)
        {
            // The scale is held in currentScale and shrinks 5 per second, so 5 to 1 takes 0.8 s;
            // the label's alpha has then reached about 0.8, and the next state finishes its fade.
            this.currentScale = this.currentScale - deltaTime * 5;
            Color c = this.textWaveRenderer.material.color;
            // Alpha rises 1 per second with no cap here; the later phases bring it to exactly 1.
            c.a = this.textWaveRenderer.material.color.a + deltaTime;
            this.textWaveRenderer.material.color = c;
            this.textWaveTransform.localScale = new Vector3(this.currentScale, this.currentScale, this.currentScale);
            // Once the label reaches scale 1, currentScale is reused as the counter's scale,
            // starting at 10.
            if (this.textWaveTransform.localScale.x <= 1f)
            {
                this.state = WaveUpTextHandler.WAVE_COUNTER_FADE_IN;
                this.currentScale = 10f;
                this.textWaveTransform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
        else if (this.state == WaveUpTextHandler.WAVE_COUNTER_FADE_IN)
        {
            // The counter shrinks 10 per second, so going from 10 to 1 takes 0.9 s.
            this.currentScale = this.currentScale - deltaTime * 10;
            Color c2 = this.textWaveCounterRenderer.material.color;
            c2.a = this.textWaveCounterRenderer.material.color.a + deltaTime;
            this.textWaveCounterRenderer.material.color = c2;
            this.textWaveCounterTransform.localScale = new Vector3(this.currentScale, this.currentScale, this.currentScale);
            // The scale is snapped to 1 on the frame it reaches or passes 1; currentScale is not
            // reset afterwards.
            if (this.textWaveCounterTransform.localScale.x <= 1f)
            {
                this.state = WaveUpTextHandler.COMPLETE_FADE_IN;
                this.textWaveCounterTransform.localScale = new Vector3(1f, 1f, 1f);
            }
            // The label keeps fading in here, and once its alpha is at or above 1 it is set to
            // exactly 1 on a later frame.
            if (this.textWaveRenderer.material.color.a < 1f)
            {
                Color c3 = this.textWaveRenderer.material.color;
                c3.a = this.textWaveRenderer.material.color.a + deltaTime;
                this.textWaveRenderer.material.color = c3;
            }
            else
            {
                if (this.textWaveRenderer.material.color.a != 1f)
                {
                    Color c4 = this.textWaveRenderer.material.color;
                    c4.a = 1f;
                    this.textWaveRenderer.material.color = c4;
                }
            }
        }
        else
        {
            // DONE and NONE match no branch, so Update does nothing in those states.
            if (this.state == WaveUpTextHandler.COMPLETE_FADE_IN)
            {
                if (this.textWaveRenderer.material.color.a < 1f)
                {
                    Color c5 = this.textWaveRenderer.material.color;
                    c5.a = this.textWaveRenderer.material.color.a + deltaTime;
                    this.textWaveRenderer.material.color = c5;
                }
                else
                {
                    if (this.textWaveRenderer.material.color.a != 1f)
                    {
                        Color c6 = this.textWaveRenderer.material.color;
                        c6.a = 1f;
                        this.textWaveRenderer.material.color = c6;
                    }
                }
                if (this.textWaveCounterRenderer.material.color.a < 1f)
                {
                    Color c7 = this.textWaveCounterRenderer.material.color;
                    c7.a = this.textWaveCounterRenderer.material.color.a + deltaTime;
                    this.textWaveCounterRenderer.material.color = c7;
                }
                else
                {
                    if (this.textWaveCounterRenderer.material.color.a != 1f)
                    {
                        Color c8 = this.textWaveCounterRenderer.material.color;
                        c8.a = 1f;
                        this.textWaveCounterRenderer.material.color = c8;
                    }
                }
                // Exact equality holds only after the snap branches run. For example, an alpha of
                // 0.98 plus 0.05 gives 1.03 on one frame; the next frame sets it to 1, and this
                // check passes on that same frame.
                if (this.textWaveRenderer.material.color.a == 1f)
                    if (this.textWaveCounterRenderer.material.color.a == 1f)
                        this.state = WaveUpTextHandler.DONE;
            }
        }
    }

    public virtual void Clear()
    {
        // Disabling stops Update; the alphas and scales are left as they were.
        this.enabled = false;
        this.state = WaveUpTextHandler.NONE;
    }

    public virtual void Main()
    {
    }
}
