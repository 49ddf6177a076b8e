/*
 * Drives a three-slot panel that shows the current goals for the active game type, a single weekly
 * goal, or up to three events. It slides between these views and opens a detail card when a slot
 * is clicked. Refresh rebuilds the event list from the profile and returns to the goal view.
 * SwitchModes slides the panel out, calls SetNormalMode, SetWeeklyMode or SetEventsMode while the
 * panel is off to the side, then slides it back. ShowDetails hides the slots and fills a detail
 * card, and the Hide methods reverse this. The animation coroutines fade slots away or flash them
 * in as goals are removed and replaced, with mode, detailIndex and events shared across all of
 * these.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SuperPuckJamData;
using UnityEngine.UI;
using UnityEngine.Events;
using Event = SuperPuckJamData.Event;

public class GoalPanel : MonoBehaviour
{
    public Text goalPanelTitle;

    public RectTransform myTransform;

    public RectTransform goalPanel;

    public Button goalDetail;

    public Button goalDismiss;

    public GameObject goalWeeklyNo;
    public GameObject goalWeeklyWrongMode;

    /// <summary>
    /// The five slot arrays are indexed in parallel by slot number 0 to 2. Loops here assume at
    /// least three entries in goalButtons and goalGold, and goal and event keys are used directly
    /// as indexes into every array.
    /// </summary>
    public Button[] goalButtons;

    public Text[] goalNames;

    public Text[] goalStatuses;

    public Text[] goalGold;

    public Image[] goalGoldImage;

    public Text goalDetailTitle;

    public Text goalDetailProgress;

    public Text goalDetailDescription;

    public Text goalDetailGold;

    public Text goalDetailVariable1;

    public Text goalDetailVariable2;

    public Text goalDetailVariableProgress1;

    public Text goalDetailVariableProgress2;

    public GameObject eventsNo;

    public Button eventDetail;

    public Text eventTitle;

    public Text eventDescription;

    public Image eventImage;

    /// <summary>
    /// AnimateIn and AnimateAway set this as soon as they are called, before the scale animation
    /// ends, so a repeat call during an animation is ignored unless it is forced.
    /// </summary>
    public bool isVisible = false;

    /// <summary>
    /// Events shown in Events mode, keyed by slot number. Refresh rebuilds this with keys 0, 1 and
    /// 2 in order.
    /// </summary>
    public Dictionary<int, Event> events = new Dictionary<int, Event>();

    /// <summary>
    /// While true, SwitchModes ignores requests, but SwitchModesOverride still switches.
    /// </summary>
    public bool processMode = false;

    public GoalSelectorMode mode = GoalSelectorMode.Normal;
        
    public Image background;

    /// <summary>
    /// Awake caches this from slot 0's image. RefreshGoals uses it to put the gold icon back after
    /// RefreshEvents has replaced the slot images with event icons.
    /// </summary>
    public Sprite goldSprite;

    /// <summary>
    /// -1 means no detail card is open, 0 to 2 means a slot, and -10000 is the weekly sentinel
    /// passed by SetWeeklyMode.
    /// </summary>
    public int detailIndex = -1;

    /// <summary>
    /// Per-frame slide step used by Transition. The sign of Direction flips it.
    /// </summary>
    private Vector3 movement = new Vector3(-1.65f, 0, 0);
    void Awake()
    {
        // With no slot images, goldSprite keeps whatever value it already had.
        if (goalGoldImage.Length > 0)
        {
            goldSprite = goalGoldImage[0].sprite;
        }
    }
    
    /// <summary>
    /// Returns the current goal in the open slot. For -1 and the weekly sentinel -10000 the check
    /// fails and the result is null.
    /// </summary>
    public Goal GetActiveGoal()
    {
        if (detailIndex > -1)
        {
            return GameCore.core.profile.currentGoals[(int)GameCore.core.gameType][detailIndex];
        }
        return null;
    }
    
    /// <summary>
    /// Direction above zero cycles Normal, Weekly, Events. Zero or below cycles the other way.
    /// </summary>
    public void SwitchModes(int Direction = -1)
    {
        if (processMode)
        {
            return;
        }
        StartCoroutine(SwitchModesSub(Direction));
    }

    public void SwitchModesOverride(int Direction = -1)
    {
        StartCoroutine(SwitchModesSub(Direction));
    }

    /// <summary>
    /// Slides out, swaps the content while the panel is off to the side, then slides in. Each
    /// Transition is yielded on, so the content change waits for the slide-out to finish.
    /// </summary>
    public IEnumerator SwitchModesSub(int Direction = -1)
    {
        yield return StartCoroutine(Transition(Direction));
        // Example: from Weekly, Direction 1 leads to Events and Direction -1 leads to Normal.
        if (Direction > 0)
        {
            switch (mode)
            {
                case GoalSelectorMode.Normal:
                    SetWeeklyMode();
                    break;
                case GoalSelectorMode.Weekly:
                    SetEventsMode();
                    break;
                case GoalSelectorMode.Events:
                    SetNormalMode();
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (mode)
            {
                case GoalSelectorMode.Normal:
                    SetEventsMode();
                    break;
                case GoalSelectorMode.Weekly:
                    SetNormalMode();
                    break;
                case GoalSelectorMode.Events:
                    SetWeeklyMode();
                    break;
                default:
                    break;
            }
        }

        yield return StartCoroutine(Transition(Direction, false));
    }

    /// <summary>
    /// HideEventDetails(false) closes any event card without reshowing event slots.
    /// HideGoalDetails(true) then reactivates every slot that has a goal before RefreshGoals runs.
    /// RefreshGoals treats active slots as filled, so these slots are redrawn without the flash-in
    /// that newly emptied slots get.
    /// </summary>
    public void SetNormalMode()
    {
        mode = GoalSelectorMode.Normal;
        HideEventDetails(false);
        HideGoalDetails(true);
        goalWeeklyNo.SetActive(false);
        goalWeeklyWrongMode.SetActive(false);
        if(eventsNo != null)
        {
            eventsNo.SetActive(false);
        }
        // The rich-text size tag shows the game type as a smaller second line.
        goalPanelTitle.text = "Goals\n<size='23'>(" + GameCore.core.gameType.ToString() + ")</size>";
        StartCoroutine(RefreshGoals());
    }

    public void SetWeeklyMode()
    {
        mode = GoalSelectorMode.Weekly;
        HideEventDetails(false);
        if (eventsNo != null)
        {
            eventsNo.SetActive(false);
        }
        goalPanelTitle.text = "Weekly Goal";
        // The sentinel -10000 makes ShowDetails either open the weekly goal card or show
        // goalWeeklyNo or goalWeeklyWrongMode. ShowDetails also hides the slots, not this method.
        ShowDetails(-10000);
    }

    public void SetEventsMode()
    {
        mode = GoalSelectorMode.Events;
        // Closes the goal card without reshowing goal slots, because RefreshEvents decides which
        // slots are visible for events.
        HideGoalDetails(false);
        goalWeeklyNo.SetActive(false);
        goalWeeklyWrongMode.SetActive(false);
        goalPanelTitle.text = "Events";
        RefreshEvents();
    }

    /// <summary>
    /// Moves goalPanel for nine frames by movement times Direction. With outMode set, it then jumps
    /// 18 steps back, which lands it as far out on the opposite side. The later call with outMode
    /// false slides it nine steps back to where it began. Example with Direction 1: x moves by
    /// -14.85, jumps by +29.7 to +14.85, then moves -14.85 back to 0.
    /// </summary>
    public IEnumerator Transition(int Direction = -1, bool outMode = true)
    {
        for (float x = 0; x < 9; x++)
        {
            goalPanel.Translate(movement * Direction);
            // Yielding 0 waits one frame, so the slide's speed depends on frame rate.
            yield return 0;
        }

        if(outMode)
        {
            goalPanel.Translate(-movement * Direction * 18);
        }
    }
    
    //Show goal details. 
    void ShowDetails(int index)
    {
        // Analytics are logged only when GameController.game is set. The label distinguishes event
        // details, weekly details and slot details, and the index is sent as the value.
        if (GameController.game != null)
        {
            if (mode == GoalSelectorMode.Events)
            {
                GameController.game.googleAnalytics.LogEvent("Function", "Use", "ShowEventDetail", index);
            }
            else
            {
                if (index == -10000)
                {
                    GameController.game.googleAnalytics.LogEvent("Function", "Use", "ShowGoalDetailWeekly", index);
                }
                else
                {
                    GameController.game.googleAnalytics.LogEvent("Function", "Use", "ShowGoalDetail", index);
                }
            }
        }

        detailIndex = index;

        // The detail card replaces the list, so all three slots are hidden first.
        for (int i = 0; i < 3; i++)
        {
            goalButtons[i].gameObject.SetActive(false);
            goalGold[i].gameObject.SetActive(false);
        }

        // Besides events there are three outcomes. A slot index (above -10000), or the weekly
        // sentinel under SPJ with at least one active special goal, opens the goal card. Otherwise
        // the sentinel shows goalWeeklyNo under SPJ, or goalWeeklyWrongMode under any other game
        // type.
        if(mode == GoalSelectorMode.Events)
        {
            eventDetail.gameObject.SetActive(true);
            // index must be a key of events, as bound to the slot buttons by RefreshEvents.
            Event selectedEvent = events[index];
            eventTitle.text = selectedEvent.title;
            // A non-empty message takes priority over the generated description. The expiration
            // date is appended in both cases.
            if(string.IsNullOrEmpty(selectedEvent.message))
            {
                eventDescription.text = selectedEvent.GetDescription();
            }
            else
            {
                eventDescription.text = selectedEvent.message;
            }
            eventDescription.text += "\n\nEvent Ends: " + selectedEvent.expirationDate.ToShortDateString();
            // iconNumber indexes GameCore's storeIcons.
            eventImage.sprite = GameCore.core.storeIcons[selectedEvent.iconNumber];
        }
        else if ((GameCore.core.gameType == GameType.SPJ && index == -10000 && GameCore.core.profile.activeSpecialGoals.Count > 0) || index > -10000)
        {
            //Open up goal overlay.
            goalDetail.gameObject.SetActive(true);

            //Determine which goal the user selected. 
            Goal goal;

            // The weekly goal is looked up in activeSpecialGoals using the sentinel -10000 itself.
            // Slot goals come from currentGoals for the active game type.
            if(index == -10000)
            {
                goal = GameCore.core.profile.activeSpecialGoals[index];
            }
            else
            {
                goal = GameCore.core.profile.currentGoals[(int)GameCore.core.gameType][index];
            }

            //Setup the flashing on the details panel based on whether it was completed or not. This will already be set as long as completion status was handled correctly.

            ButtonEffect effect = goalDetail.GetComponent<ButtonEffect>();

            // Complete goals make the card pulse. Otherwise the effect component is disabled as
            // well as stopped and reset.
            if (goal.Complete())
            {
                //flash button glow.
                effect.enabled = true;
                effect.Reset();
                effect.pulseButton = true;
                effect.pulseText = true;
            }
            else
            {
                effect.enabled = false;
                effect.Stop();
                effect.Reset();
            }

            //Set title to goal name.
            goalDetailTitle.text = goal.name;

            //Set color based on daily (variable id) vs special (+ id)
            if(goal.id < 0 && goal.id > -10000)
            {
                goalDetail.image.color = GameCore.colorGoalGreen;
            }
            else
            {
                goalDetail.image.color = GameCore.colorGoalGrey;
            }
            

            //Check to cap what is displayed.
            float primaryGoal;
            // Each counter is capped at its own target before the two are summed, so overshoot on
            // one cannot hide a shortfall on the other. Example: primary 7 of 5 and secondary 1 of
            // 3 show 6/8, not 8/8. The "#0" format prints a whole number.
            if(goal.counterPrimary <= goal.counterPrimaryGoal)
            {
                primaryGoal = goal.counterPrimary;
            }
            else
            {
                primaryGoal = goal.counterPrimaryGoal;
            }

            float secondaryGoal;
            if (goal.counterSecondary <= goal.counterSecondaryGoal)
            {
                secondaryGoal = goal.counterSecondary;
            }
            else
            {
                secondaryGoal = goal.counterSecondaryGoal;
            }

            //Set progress text.
            goalDetailProgress.text = (primaryGoal + secondaryGoal).ToString("#0") + "/" + (goal.counterPrimaryGoal +goal.counterSecondaryGoal);

            //Set description to goal description.
            goalDetailDescription.text = goal.description;

            // Uses the title screen's modifier when GameController.game is null and the match
            // controller's modifier otherwise. Mathf.Round sends halves to the even number, so 10
            // gold at modifier 1.25 shows 12.
            if (GameController.game == null)
            {
                goalDetailGold.text = Mathf.Round(goal.gold * TitleScreenController.title.masterGoldModifierGoals).ToString();
            }
            else
            {
                goalDetailGold.text = Mathf.Round(goal.gold * GameController.game.masterGoldModifierGoals).ToString();
            }

            //Set variable info.
            goalDetailVariable1.text = goal.counterPrimaryName;

            goalDetailVariableProgress1.text = primaryGoal.ToString("#0") + "/" + goal.counterPrimaryGoal;
            
            // A goal with no secondary counter name gets a blank second progress line.
            if (goal.counterSecondaryName != null && goal.counterSecondaryName != string.Empty)
            {
                goalDetailVariable2.text = goal.counterSecondaryName;
                goalDetailVariableProgress2.text = secondaryGoal.ToString("#0") + "/" + goal.counterSecondaryGoal;
            }
            else
            {
                goalDetailVariable2.text = string.Empty;
                goalDetailVariableProgress2.text = string.Empty;
            }

            //Determine whether the dismiss button should show or not.
            if (goal.id < 0 && goal.id > -10000)
            {
                goalDismiss.gameObject.SetActive(true);
            }
            else
            {
                goalDismiss.gameObject.SetActive(false);
            }
        }
        else if (GameCore.core.gameType == GameType.SPJ)
        {
            goalDetail.gameObject.SetActive(false);
            goalWeeklyNo.SetActive(true);
        }
        else
        {
            goalDetail.gameObject.SetActive(false);
            goalWeeklyWrongMode.SetActive(true);
        }
    }

    public void HideDetails()
    {
        // Weekly mode has no slot list behind the card, so nothing is hidden.
        if(mode == GoalSelectorMode.Weekly)
        {
            return;
        }
        else if(mode == GoalSelectorMode.Events)
        {
            HideEventDetails(true);
        }
        else
        {
            HideGoalDetails(true);
        }

    }

    public void HideEventDetails(bool showEvents)
    {
        // When eventDetail is null nothing changes, and detailIndex keeps its value.
        if(eventDetail != null)
        {
            detailIndex = -1;
            eventDetail.gameObject.SetActive(false);

            if(showEvents)
            {
                // Reshows only the slots that hold an event. Other slots stay as they were.
                foreach(KeyValuePair<int,Event> ev in events)
                {
                    goalButtons[ev.Key].gameObject.SetActive(true);
                    goalGold[ev.Key].gameObject.SetActive(true);
                }
            }
        }
    }
    
    /// <summary>
    /// Clears the open detail. When showGoals is set, it reactivates each slot that holds a current
    /// goal and makes it pulse if the goal is complete.
    /// </summary>
    public void HideGoalDetails(bool showGoals)
    {
        detailIndex = -1;
        goalDetail.gameObject.SetActive(false);
        if(showGoals)
        {
            foreach (KeyValuePair<int, Goal> goal in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
            {
                goalButtons[goal.Key].gameObject.SetActive(true);
                goalGold[goal.Key].gameObject.SetActive(true);

                ButtonEffect effect = goalButtons[goal.Key].GetComponent<ButtonEffect>();

                if (goal.Value.Complete())
                {
                    effect.Reset();
                    effect.pulseButton = true;
                    effect.pulseText = true;
                }
                else
                {
                    effect.Stop();
                    effect.Reset();
                }
            }
        }
    }

    public IEnumerator Refresh()
    {
        // Keys are assigned 0, 1, 2... in insertion order, so event keys match slot indexes. Only
        // active events whose displayMode is null or contains "I" are kept, the first three, one
        // a slot.
        events = new Dictionary<int, Event>();
        foreach(Event ev in GameCore.core.profile.events)
        {
            if (ev.active && events.Count < 3)
            {
                if (ev.displayMode == null || ev.displayMode.Contains("I"))
                {
                    events.Add(events.Count, ev);
                }
            }
        }

        // Mode returns to Normal and RefreshGoals is started without being waited on, so Refresh
        // ends after one frame while goals may still be flashing in.
        mode = GoalSelectorMode.Normal;
        StartCoroutine(RefreshGoals());

        yield return 0;
    }
    
    /// <summary>
    /// Slots without an event are hidden, and with no events at all only eventsNo is shown. Each
    /// event slot gets its title, the event icon in place of the gold sprite, blank gold and status
    /// text, grey color, no pulse, and a click listener for its own slot.
    /// </summary>
    public void RefreshEvents()
    {
        for (int i = 0; i < 3; i++) //no more than 3 events.
        {
            if (!events.ContainsKey(i))
            {
                goalButtons[i].gameObject.SetActive(false);
                goalGold[i].gameObject.SetActive(false);
            }
        }

        if(events.Count == 0)
        {
            eventsNo.SetActive(true);
            return;
        }

        foreach(KeyValuePair<int, Event> ev in events)
        {
            goalButtons[ev.Key].gameObject.SetActive(true);
            goalGold[ev.Key].gameObject.SetActive(true);

            ButtonEffect effect = goalButtons[ev.Key].GetComponent<ButtonEffect>();

            effect.Stop();
            effect.Reset();

            goalNames[ev.Key].text = ev.Value.title;
            
            goalGold[ev.Key].text = string.Empty;

            goalStatuses[ev.Key].text = string.Empty;

            goalGoldImage[ev.Key].sprite = GameCore.core.storeIcons[ev.Value.iconNumber];

            // Listeners are cleared first so that repeated view switches do not stack calls on one
            // button.
            goalButtons[ev.Key].onClick.RemoveAllListeners();
            // Each key gets a lambda with its slot number written as a constant.
            if (ev.Key == 0)
            {
                goalButtons[ev.Key].onClick.AddListener(() => { ShowDetails(0); });
            }
            if (ev.Key == 1)
            {
                goalButtons[ev.Key].onClick.AddListener(() => { ShowDetails(1); });
            }
            if (ev.Key == 2)
            {
                goalButtons[ev.Key].onClick.AddListener(() => { ShowDetails(2); });
            }

            goalButtons[ev.Key].image.color = GameCore.colorGoalGrey;
        }
    }

    /// <summary>
    /// Slots that are active now are hidden here and shown again below. Slots that were already
    /// hidden count as empty: they stay hidden while they are filled, and AnimateInGoal flashes
    /// them in at the end.
    /// </summary>
    public IEnumerator RefreshGoals()
    {
        List<int> emptySlots = new List<int>();
        for(int i = 0; i < 3; i++)
        {
            if(goalButtons[i].gameObject.activeSelf)
            {
                goalGold[i].gameObject.SetActive(false);
                goalButtons[i].gameObject.SetActive(false);
            }
            else
            {
                emptySlots.Add(i);
            }
        }


        // Every current goal's slot is filled whether or not it is empty, so a slot that flashes
        // in already shows its new text.
        foreach (KeyValuePair<int, Goal> goal in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
        {
            if (!emptySlots.Contains(goal.Key))
            {
                goalButtons[goal.Key].gameObject.SetActive(true);
                goalGold[goal.Key].gameObject.SetActive(true);
            }


            //Check to cap what is displayed.
            float primaryGoal;
            if (goal.Value.counterPrimary <= goal.Value.counterPrimaryGoal)
            {
                primaryGoal = goal.Value.counterPrimary;
            }
            else
            {
                primaryGoal = goal.Value.counterPrimaryGoal;
            }

            float secondaryGoal;
            if (goal.Value.counterSecondary <= goal.Value.counterSecondaryGoal)
            {
                secondaryGoal = goal.Value.counterSecondary;
            }
            else
            {
                secondaryGoal = goal.Value.counterSecondaryGoal;
            }


            goalNames[goal.Key].text = goal.Value.name;
            // Outside a match the title screen's gold modifier is used, as in ShowDetails.
            goalGold[goal.Key].text = Mathf.Round(goal.Value.gold * (GameController.game == null ? TitleScreenController.title.masterGoldModifierGoals : GameController.game.masterGoldModifierGoals)).ToString();
            goalStatuses[goal.Key].text = (primaryGoal + secondaryGoal).ToString("#0") + "/" + (goal.Value.counterPrimaryGoal + goal.Value.counterSecondaryGoal);
            // Restores the gold icon, which RefreshEvents may have replaced with an event icon.
            goalGoldImage[goal.Key].sprite = goldSprite;

            goalButtons[goal.Key].onClick.RemoveAllListeners();
            if (goal.Key == 0)
            {
                goalButtons[goal.Key].onClick.AddListener( ()=>{ ShowDetails(0);});
            }
            if (goal.Key == 1)
            {
                goalButtons[goal.Key].onClick.AddListener(() => { ShowDetails(1); });
            }
            if (goal.Key == 2)
            {
                goalButtons[goal.Key].onClick.AddListener(() => { ShowDetails(2); });
            }

            // Unlike the detail card, any negative id turns the slot green, including -10000 and
            // below.
            if (goal.Value.id < 0)
            {
                goalButtons[goal.Key].image.color = GameCore.colorGoalGreen;
            }
            else
            {
                goalButtons[goal.Key].image.color = GameCore.colorGoalGrey;
            }

            //Setup the flashing on the details panel based on whether it was completed or not. This will already be set as long as completion status was handled correctly.
            ButtonEffect effect = goalButtons[goal.Key].GetComponent<ButtonEffect>();

            if (goal.Value.Complete())
            {
                //flash button glow.
                effect.Reset();

                effect.pulseButton = true;
                effect.pulseText = true;
            }
            else
            {
                effect.Stop();
                effect.Reset();
            }
        }


        // Example: slot 1 emptied by AnimateAwayGoalSub plus three current goals gives emptySlots
        // {1}, and 3 > 2, so the goal in slot 1 flashes in. With only two goals, 2 > 2 fails and
        // nothing animates.
        if(emptySlots.Count > 0 //An empty slot was created.
            && GameCore.core.profile.currentGoals[(int)GameCore.core.gameType].Count > (3 - emptySlots.Count)) //More goals than those that already are active.
        {
            yield return StartCoroutine(AnimateInGoal(emptySlots));
        }
    }

    /// <summary>
    /// Finds the goal's slot by reference equality and animates only the first match. A goal that
    /// is not in currentGoals does nothing.
    /// </summary>
    public void AnimateAwayGoal(Goal goal)
    {
        foreach (KeyValuePair<int, Goal> pair in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
        {
            if (pair.Value == goal)
            {
                StartCoroutine(AnimateAwayGoalSub(pair.Value, pair.Key));
                break;
            }
        }
    }

    /// <summary>
    /// The slot rises while brightening to white, then keeps rising while fading to clear. Each
    /// step waits 0.02 seconds through GameCore's timeScaleIndependentUpdate. At the end the slot
    /// is hidden and its position and colors are restored.
    /// </summary>
    public IEnumerator AnimateAwayGoalSub(Goal goal, int index)
    {
        RectTransform rect = goalButtons[index].GetComponent<RectTransform>();
        Vector3 originalPosition = rect.position;
        Vector3 originalPositionGold = goalGold[index].rectTransform.position;

        // GetComponentsInChildren includes the button's own object but, by default, only active
        // children. The colors captured here are put back at the end.
        Text[] text = goalButtons[index].GetComponentsInChildren<Text>();
        Image[] image = goalButtons[index].GetComponentsInChildren<Image>();
        Color goldOriginalColor = goalGold[index].color;
        Color fadeInColor = Color.white;
        Color fadeOutColor = Color.clear;

        goalButtons[index].GetComponent<ButtonEffect>().Stop();

        //Set colors equal to each object.
        Color[] textOriginalColor = new Color[text.Length];
        for(int i = 0; i < text.Length; i++)
        {
            textOriginalColor[i] = text[i].color;
        }
        Color[] imageOriginalColor = new Color[image.Length];
        for (int i = 0; i < image.Length; i++)
        {
            imageOriginalColor[i] = image[i].color;
        }

        //Lerp them through the motions.
        for(float animSub = 0; animSub <= 1; animSub += .08f)
        {
            for (int i = 0; i < text.Length; i++)
            {
                text[i].color = Color.Lerp(textOriginalColor[i], fadeInColor, animSub);
            }
            goalGold[index].color = Color.Lerp(goldOriginalColor, fadeInColor, animSub);
            for (int i = 0; i < image.Length; i++)
            {
                image[i].color = Color.Lerp(imageOriginalColor[i], fadeInColor, animSub);
            }

            rect.Translate(0, .02f, 0);
            goalGold[index].rectTransform.Translate(0, .02f, 0);
            // Each step moves 0.02 up and waits before the next. The fade-to-clear loop below
            // continues the same rise.
            yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.02f));
        }

        for (float animSub = 0; animSub <= 1; animSub += .099999994f)
        {
            for (int i = 0; i < text.Length; i++)
            {
                text[i].color = Color.Lerp(fadeInColor, fadeOutColor, animSub);
            }
            goalGold[index].color = Color.Lerp(fadeInColor, fadeOutColor, animSub);
            for (int i = 0; i < image.Length; i++)
            {
                image[i].color = Color.Lerp(fadeInColor, fadeOutColor, animSub);
            }

            rect.Translate(0, .02f, 0);
            goalGold[index].rectTransform.Translate(0, .02f, 0);
            yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.02f));
        }

        // The restore happens after hiding because RefreshGoals and AnimateInGoal later reshow
        // this slot and read its current colors as the originals. Left clear, the slot would flash
        // in to invisible.
        goalButtons[index].gameObject.SetActive(false);
        goalGold[index].gameObject.SetActive(false);
        rect.position = originalPosition;
        goalGold[index].rectTransform.position = originalPositionGold;
        for (int i = 0; i < text.Length; i++)
        {
            text[i].color = textOriginalColor[i];
        }
        for (int i = 0; i < image.Length; i++)
        {
            image[i].color = imageOriginalColor[i];
        }
        goalGold[index].color = goldOriginalColor;
    }

    /// <summary>
    /// Goals whose slot is in indexes are shown one after another. Each plays the sound and flashes
    /// from white back to its own colors over about fifteen 0.02-second steps, and the outer loop
    /// waits for each flash before starting the next.
    /// </summary>
    public IEnumerator AnimateInGoal(List<int> indexes)
    {

        foreach (KeyValuePair<int, Goal> goal in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
        {
            if (indexes.Contains(goal.Key))
            {
                GameCore.core.PlaySoundPaused("OrchestraStab");
                goalButtons[goal.Key].gameObject.SetActive(true);
                goalGold[goal.Key].gameObject.SetActive(true);
                Text[] text = goalButtons[goal.Key].GetComponentsInChildren<Text>();
                Image[] image = goalButtons[goal.Key].GetComponentsInChildren<Image>();
                Color goldOriginalColor = goalGold[goal.Key].color;

                Color[] textOriginalColor = new Color[text.Length];
                for (int i = 0; i < text.Length; i++)
                {
                    textOriginalColor[i] = text[i].color;
                }
                Color[] imageOriginalColor = new Color[image.Length];
                for (int i = 0; i < image.Length; i++)
                {
                    imageOriginalColor[i] = image[i].color;
                }

                for (float animSub = 0; animSub <= 1; animSub += .066666666f)
                {
                    for (int i = 0; i < text.Length; i++)
                    {
                        text[i].color = Color.Lerp(Color.white, textOriginalColor[i], animSub);
                    }
                    goalGold[goal.Key].color = Color.Lerp(Color.white, goldOriginalColor, animSub);
                    for (int i = 0; i < image.Length; i++)
                    {
                        image[i].color = Color.Lerp(Color.white, imageOriginalColor[i], animSub);
                    }

                    yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.02F));
                }

                // Snaps to the exact originals because the last lerp step may stop short of 1.
                for (int i = 0; i < text.Length; i++)
                {
                    text[i].color = textOriginalColor[i];
                }
                for (int i = 0; i < image.Length; i++)
                {
                    image[i].color = imageOriginalColor[i];
                }

                goalGold[goal.Key].color = goldOriginalColor;
            }
        }
    }
    
    public void AnimateAwayWeeklyGoal(Goal goal)
    {
        StartCoroutine(AnimateAwayWeeklyGoalSub(goal));
    }

    /// <summary>
    /// Applies the same rise, whiten and fade as AnimateAwayGoalSub to the whole goalDetail card,
    /// which has no separate gold text.
    /// </summary>
    public IEnumerator AnimateAwayWeeklyGoalSub(Goal goal)
    {
        RectTransform rect = goalDetail.GetComponent<RectTransform>();
        Vector3 originalPosition = rect.position;

        Text[] text = goalDetail.GetComponentsInChildren<Text>();
        Image[] image = goalDetail.GetComponentsInChildren<Image>();
        Color fadeInColor = Color.white;
        Color fadeOutColor = Color.clear;

        goalDetail.GetComponent<ButtonEffect>().Stop();

        //Set colors equal to each object.
        Color[] textOriginalColor = new Color[text.Length];
        for (int i = 0; i < text.Length; i++)
        {
            textOriginalColor[i] = text[i].color;
        }
        Color[] imageOriginalColor = new Color[image.Length];
        for (int i = 0; i < image.Length; i++)
        {
            imageOriginalColor[i] = image[i].color;
        }

        //Lerp them through the motions.
        for (float animSub = 0; animSub <= 1; animSub += .08f)
        {
            for (int i = 0; i < text.Length; i++)
            {
                text[i].color = Color.Lerp(textOriginalColor[i], fadeInColor, animSub);
            }
            for (int i = 0; i < image.Length; i++)
            {
                image[i].color = Color.Lerp(imageOriginalColor[i], fadeInColor, animSub);
            }

            rect.Translate(0, .02f, 0);
            yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.02f));
        }

        for (float animSub = 0; animSub <= 1; animSub += .099999994f)
        {
            for (int i = 0; i < text.Length; i++)
            {
                text[i].color = Color.Lerp(fadeInColor, fadeOutColor, animSub);
            }
            for (int i = 0; i < image.Length; i++)
            {
                image[i].color = Color.Lerp(fadeInColor, fadeOutColor, animSub);
            }

            rect.Translate(0, .02f, 0);
            yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.02f));
        }

        // Position and colors are restored so the next ShowDetails can reuse the card as normal.
        rect.position = originalPosition;
        goalDetail.gameObject.SetActive(false);
        for (int i = 0; i < text.Length; i++)
        {
            text[i].color = textOriginalColor[i];
        }
        for (int i = 0; i < image.Length; i++)
        {
            image[i].color = imageOriginalColor[i];
        }
    }

    public void AnimateInWeeklyGoal()
    {
        StartCoroutine(AnimateInWeeklyGoalSub());
    }

    /// <summary>
    /// Shows goalWeeklyNo with the same sound and white-to-original flash that AnimateInGoal uses
    /// for a slot.
    /// </summary>
    public IEnumerator AnimateInWeeklyGoalSub()
    {
        GameCore.core.PlaySoundPaused("OrchestraStab");
        goalWeeklyNo.SetActive(true);

        Text[] text = goalWeeklyNo.GetComponentsInChildren<Text>();
        Image[] image = goalWeeklyNo.GetComponentsInChildren<Image>();

        Color[] textOriginalColor = new Color[text.Length];
        for (int i = 0; i < text.Length; i++)
        {
            textOriginalColor[i] = text[i].color;
        }
        Color[] imageOriginalColor = new Color[image.Length];
        for (int i = 0; i < image.Length; i++)
        {
            imageOriginalColor[i] = image[i].color;
        }

        for (float animSub = 0; animSub <= 1; animSub += .066666666f)
        {
            for (int i = 0; i < text.Length; i++)
            {
                text[i].color = Color.Lerp(Color.white, textOriginalColor[i], animSub);
            }
            for (int i = 0; i < image.Length; i++)
            {
                image[i].color = Color.Lerp(Color.white, imageOriginalColor[i], animSub);
            }

            yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.02F));
        }

        for (int i = 0; i < text.Length; i++)
        {
            text[i].color = textOriginalColor[i];
        }
        for (int i = 0; i < image.Length; i++)
        {
            image[i].color = imageOriginalColor[i];
        }
    }


    /// <summary>
    /// Force restarts the grow animation even when the panel is already visible. isVisible is set
    /// to true either way.
    /// </summary>
    public void AnimateIn(bool Force)
    {
        if (!isVisible || Force)
        {
            StartCoroutine(AnimateInSub());
        }
        isVisible = true;
    }

    /// <summary>
    /// Shrinks only if currently visible, then marks the panel hidden immediately.
    /// </summary>
    public void AnimateAway()
    {
        if (isVisible)
        {
            StartCoroutine(AnimateAwaySub());
        }
        isVisible = false;
    }

    private IEnumerator AnimateInSub()
    {
        gameObject.SetActive(true);
        // Scale grows from 0 by 0.1 per frame for about eleven frames. It is then set to exactly
        // 1, because the float steps do not land on it.
        for (float x = 0; x < 1.1f; x += .1f)
        {
            gameObject.transform.localScale = new Vector3(x, x, 1);
            yield return 0;
        }
        gameObject.transform.localScale = new Vector3(1, 1, 1);
    }

    private IEnumerator AnimateAwaySub()
    {
        // Scale shrinks by 0.1 per frame until it drops below 0, and then the whole panel is
        // deactivated.
        for (float x = 1; x >= 0; x -= .1f)
        {
            gameObject.transform.localScale = new Vector3(x, x, 1);
            yield return 0;
        }
        gameObject.SetActive(false);
    }


}
