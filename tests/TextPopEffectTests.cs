/*
 * Loads the Battle scene and a TextPop, then types a story out over stepped frames. The close step
 * must load Director once and save level 1's progress along with the shop point from the guide
 * award sent before.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;
using static Battle;

public class TextPopEffectTests
{
    private GameObject m_pop;
    private TextPopEffect m_effect;

    public TextPopEffectTests()
    {
        Start();
        SceneManager.LoadScene("Battle");
        m_pop = Load("battleui/TextPop");
        m_effect = m_pop.GetComponent<TextPopEffect>();
    }

    [Fact]
    public void TheStoryTypesOutThenFinishesLevel1AndReturnsToTheDirector()
    {
        // The award is sent first; ShopPoint_2 is checked as 1 after the close.
        vp_GlobalEvent<int>.Send(EventName.SENDGUIDEAWARD, 2);
        m_effect.ShowTextContent("abc");
        foreach (string typed in new[] { "a", "ab", "abc" })
        {
            // The first letter shows after 5 frames, each later one after 2.
            Frames(typed.Length == 1 ? 0.25f : 0.1f);
            Assert.Equal(typed, TextOf(m_pop, "Text"));
        }

        // The tick after the full text is at 0.5 s; the close step 1.5 s and 1.5 s after it.
        Frames(3.0f);
        Assert.Equal("Battle", SceneManager.GetActiveScene().name);
        // After 0.25 + 0.1 + 0.1 + 3.0 = 3.45 s the scene is still Battle; two more frames pass
        // the 3.5 s close.
        Frames(0.1f);
        Assert.Equal("Director", SceneManager.GetActiveScene().name);
        Assert.Equal("2,1,0,0", PlayerPrefs.GetString("LevelStates"));
        Assert.Equal("3,0,0,0", PlayerPrefs.GetString("LevelStars"));
        Assert.Equal(1, PlayerPrefs.GetInt("ShopPoint_2"));
        Object.Destroy(m_pop);
    }

    [Fact]
    public void AClickShowsTheWholeTextAndTheCloseStepRunsOnce()
    {
        m_effect.ShowTextContent("abcdef");
        Frames(0.25f);
        m_effect.OnPointerClick(new PointerEventData());
        Assert.Equal("abcdef", TextOf(m_pop, "Text"));
        m_effect.OnPointerClick(new PointerEventData());
        Assert.Equal("abcdef", TextOf(m_pop, "Text"));

        Frames(3.1f);
        Assert.Equal("Director", SceneManager.GetActiveScene().name);
        SceneManager.LoadScene("Battle");
        // Five more seconds in a reloaded Battle show the close step does not run again.
        Frames(5f);
        Assert.Equal("Battle", SceneManager.GetActiveScene().name);
        Object.Destroy(m_pop);
    }
}
