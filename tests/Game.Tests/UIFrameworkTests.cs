/*
 * Checks the UIManager panel lifecycle with panels built from inactive prefab GameObjects.
 * Creation parents and initialises a panel without showing it. Show plays a panel in and, later,
 * out. ShowUIQueued holds a second panel back until the first one hides, then waits that panel's
 * own delay. Time is advanced with Engine.Frame and input is simulated with EventSystem.
 * Everything created is destroyed in finally, followed by one frame to flush the destruction.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[Collection("Engine")]
public class UIFrameworkTests
{
    [Fact]
    public void PanelFromPrefabInitsOnceShowsAndHides()
    {
        // A prefab holding the panel, kept inactive like a template
        var prefab = new GameObject("RenamePanel");
        // The asserts after CreateUI expect the panel to be neither active nor showing, which
        // matches the inactive prefab.
        prefab.SetActive(false);
        prefab.AddComponent<RenamePanel>();
        var parent = new GameObject("UIFrameworkTestRoot").transform;
        try
        {
            RenamePanel panel = UIManager.Instance.CreateUI<RenamePanel>(prefab, parent, false);
            Assert.Same(parent, panel.transform.parent);
            Assert.False(panel.gameObject.activeSelf);
            Assert.False(panel.IsShowing);
            Assert.False(panel.BtnConfirm.interactable);   // InitUI ran

            panel.Show(true);
            Engine.Frame(0.05f);
            Assert.True(panel.IsShowing);
            Assert.True(panel.gameObject.activeInHierarchy);

            // InitEvent ran once: ending an over-long name edit shows exactly one limit tip
            Transform dialogRoot = UIManager.Instance.GlobalCanvas.Root;
            // Counting inactive DialogTips too means the difference isolates the tip from this
            // edit. Exactly one more shows the end-edit handler is registered once, not once per
            // Show.
            int tipsBefore = dialogRoot.GetComponentsInChildren<DialogTips>(true).Length;
            EventSystem.Type(panel.NameInputField.gameObject, "a name far too long");
            Assert.Equal(tipsBefore + 1, dialogRoot.GetComponentsInChildren<DialogTips>(true).Length);

            // hidden once its hide animation has played (RenamePanel then destroys itself)
            panel.Show(false);
            // Forty 0.05 s frames allow 2 s for the hide animation to finish.
            for (int i = 0; i < 40; i++)
            {
                Engine.Frame(0.05f);
            }
            // null == panel uses Unity's overloaded equality, which is true once the panel's
            // object has been destroyed; otherwise the panel must be hidden and inactive.
            Assert.True(null == panel || (!panel.IsShowing && !panel.gameObject.activeSelf));
        }
        finally
        {
            Object.Destroy(parent.gameObject);
            Object.Destroy(prefab);
            Engine.Frame(0.01f);
        }
    }

    [Fact]
    public void QueuedPanelShowsOnlyAfterThePreviousOneHides()
    {
        var prefab = new GameObject("BattlePassHintPanel");
        prefab.SetActive(false);
        prefab.AddComponent<BattlePassHintPanel>();
        var parent = new GameObject("UIFrameworkQueueRoot").transform;
        try
        {
            var first = UIManager.Instance.CreateUI<BattlePassHintPanel>(prefab, parent, false);
            var second = UIManager.Instance.CreateUI<BattlePassHintPanel>(prefab, parent, false);
            UIManager.Instance.ShowUIQueued(first, true);
            // The second panel is queued with a 0.2 s delay after the first one hides.
            UIManager.Instance.ShowUIQueued(second, true, 0.2f, true);

            Engine.Frame(0.05f);
            Assert.True(first.IsShowing);
            Assert.True(first.gameObject.activeSelf);
            // A full second passes without the second panel appearing, so the queue waits for the
            // first panel to hide, not for time.
            Engine.Frame(1f);
            Assert.False(second.IsShowing);
            Assert.False(second.gameObject.activeSelf);

            // the player closes the first one; the second follows after its own delay
            EventSystem.Click(first.ClickLeftBtn.gameObject);
            // Clicking the first panel's left button hides it at once, with no frame in between.
            Assert.False(first.gameObject.activeSelf);
            Engine.Frame(0.05f);
            // 0.05 s is still within the 0.2 s delay; after another 0.3 s (0.35 s in all) the
            // second panel is showing.
            Assert.False(second.IsShowing);
            Engine.Frame(0.3f);
            Assert.True(second.IsShowing);
            Assert.True(second.gameObject.activeSelf);
        }
        finally
        {
            Object.Destroy(parent.gameObject);
            Object.Destroy(prefab);
            Engine.Frame(0.01f);
        }
    }
}
