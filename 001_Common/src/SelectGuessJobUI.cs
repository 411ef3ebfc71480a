/*
 * Shows a grid of role toggles that lets the player tag another player with a guessed Job, and
 * reports the pick through a callback. SetData must run before any click. It stores the callback
 * and the PersonalInfoMiniUI to close, picks the hint text, and builds a Job-to-bool map in which
 * true means greyed out. SetJobActive then turns on either the coloured or the grey object for
 * each role. A click on a coloured toggle stores its Job in job, and SureButton passes that Job to
 * the callback and then calls DestroyUI on the mini info UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol.v2;

public class SelectGuessJobUI : MonoBehaviour

{
    /// <summary>
    /// Coloured role toggles under Comp_chooseRole. Awake registers a click handler on each one,
    /// and SetJobActive shows one when its role's map value is false.
    /// </summary>
    private Transform Toggle_god;                //Toggle
    private Transform Toggle_seer;               //Toggle
    private Transform Toggle_huntsman;           //Toggle
    private Transform Toggle_sorceress;          //Toggle
    private Transform Toggle_guard;              //Toggle
    private Transform Toggle_Mestizo;            //Toggle
    private Transform Toggle_idiot;              //Toggle
    private Transform Toggle_civilian;           //Toggle
    private Transform Toggle_goodPeople;         //Toggle
    private Transform Toggle_werrwolf;           //Toggle
    private Transform Toggle_goldWater;          //Toggle
    private Transform Toggle_silverWater;              //Toggle

    /// <summary>
    /// Grey twins of the toggles above. SetJobActive shows one of these instead when the role's map
    /// value is true, and no click handler is ever registered on them.
    /// </summary>
    private Transform Toggle_godGrey;                //灰
    private Transform Toggle_seerGrey;               //灰
    private Transform Toggle_huntsmanGrey;           //灰
    private Transform Toggle_sorceressGrey;          //灰
    private Transform Toggle_guardGrey;              //灰
    private Transform Toggle_MestizoGrey;            //灰
    private Transform Toggle_idiotGrey;              //灰
    private Transform Toggle_civilianGrey;           //灰
    private Transform Toggle_goodPeopleGrey;         //灰
    private Transform Toggle_werrwolfGrey;           //灰
    private Transform Toggle_goldWaterGrey;          //灰
    private Transform Toggle_silverWaterGrey;        //灰

    /// <summary>
    /// Hint label under Image. SetData writes one of three localized messages into it, chosen by
    /// playerJob.
    /// </summary>
    private Transform Lbl_des;







    /// <summary>
    /// Last role clicked. Each handler writes it just before SureButton reads it.
    /// </summary>
    private Job job;
    /// <summary>
    /// Set by SetData. SureButton calls DestroyUI on it after every pick.
    /// </summary>
    private PersonalInfoMiniUI personalInfoMiniUI;

    /// <summary>
    /// Receives the chosen Job. It is set only in SetData and cleared in OnDestroy.
    /// </summary>
    private Action<Job> getGuessJibEvent;



    private void Awake()
    {
        // Each child is looked up once by path. Transform.Find returns null for a missing child,
        // which leaves the field null.
        Toggle_god = transform.Find("Comp_chooseRole/Toggle_god");                //Toggle
        Toggle_seer = transform.Find("Comp_chooseRole/Toggle_seer");              //Toggle
        Toggle_huntsman = transform.Find("Comp_chooseRole/Toggle_huntsman");      //Toggle
        Toggle_sorceress = transform.Find("Comp_chooseRole/Toggle_sorceress");    //Toggle
        Toggle_guard = transform.Find("Comp_chooseRole/Toggle_guard");            //Toggle
        Toggle_goodPeople = transform.Find("Comp_chooseRole/Toggle_goodPeople");  //Toggle
        Toggle_Mestizo = transform.Find("Comp_chooseRole/Toggle_Mestizo");        //Toggle
        Toggle_idiot = transform.Find("Comp_chooseRole/Toggle_idiot");            //Toggle
        Toggle_civilian = transform.Find("Comp_chooseRole/Toggle_civilian");      //Toggle
        Toggle_werrwolf = transform.Find("Comp_chooseRole/Toggle_werrwolf");      //Toggle
        Toggle_goldWater = transform.Find("Comp_chooseRole/Toggle_goldWater");    //Toggle      
        Toggle_silverWater = transform.Find("Comp_chooseRole/Toggle_silverWater");       //Toggle

        Toggle_godGrey = transform.Find("Comp_chooseRole/Toggle_godGrey");                //灰
        Toggle_seerGrey = transform.Find("Comp_chooseRole/Toggle_seerGrey");              //灰
        Toggle_huntsmanGrey = transform.Find("Comp_chooseRole/Toggle_huntsmanGrey");      //灰
        Toggle_sorceressGrey = transform.Find("Comp_chooseRole/Toggle_sorceressGrey");    //灰
        Toggle_guardGrey = transform.Find("Comp_chooseRole/Toggle_guardGrey");            //灰
        Toggle_goodPeopleGrey = transform.Find("Comp_chooseRole/Toggle_goodPeopleGrey");  //灰
        Toggle_MestizoGrey = transform.Find("Comp_chooseRole/Toggle_MestizoGrey");        //灰
        Toggle_idiotGrey = transform.Find("Comp_chooseRole/Toggle_idiotGrey");            //灰
        Toggle_civilianGrey = transform.Find("Comp_chooseRole/Toggle_civilianGrey");      //灰
        Toggle_werrwolfGrey = transform.Find("Comp_chooseRole/Toggle_werrwolfGrey");      //灰
        Toggle_goldWaterGrey = transform.Find("Comp_chooseRole/Toggle_goldWaterGrey");    //灰     
        Toggle_silverWaterGrey = transform.Find("Comp_chooseRole/Toggle_silverWaterGrey");//灰



        Lbl_des = transform.Find("Image/Lbl_des");


        // Only the twelve coloured toggles get a uEventListener click handler. A click on a grey
        // twin therefore never reaches any handler in this class.
        Toggle_god.GetOrAdd<uEventListener>().PointerClicked += OnToggle_god;
        Toggle_seer.GetOrAdd<uEventListener>().PointerClicked += OnToggle_seer;
        Toggle_huntsman.GetOrAdd<uEventListener>().PointerClicked += OnToggle_huntsman;
        Toggle_sorceress.GetOrAdd<uEventListener>().PointerClicked += OnToggle_sorceress;
        Toggle_guard.GetOrAdd<uEventListener>().PointerClicked += OnToggle_guard;
        Toggle_goodPeople.GetOrAdd<uEventListener>().PointerClicked += OnToggle_goodPeople;
        Toggle_Mestizo.GetOrAdd<uEventListener>().PointerClicked += OnToggle_Mestizo;
        Toggle_idiot.GetOrAdd<uEventListener>().PointerClicked += OnToggle_idiot;
        Toggle_civilian.GetOrAdd<uEventListener>().PointerClicked += OnToggle_civilian;
        Toggle_werrwolf.GetOrAdd<uEventListener>().PointerClicked += OnToggle_werrwolf;
        Toggle_goldWater.GetOrAdd<uEventListener>().PointerClicked += OnToggle_goldWater;
        Toggle_silverWater.GetOrAdd<uEventListener>().PointerClicked += OnToggle_silverWater;

    }

    private void OnDestroy()
    {
        // Drops the delegate so this component keeps no reference to the caller's callback once it
        // is destroyed.
        getGuessJibEvent = null;
    }
    /// <summary>
    /// Every OnToggle_ handler does the same two steps: it records its Job and confirms at once, so
    /// a single click both chooses and submits. The pointer data is not read.
    /// </summary>
    private void OnToggle_silverWater(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.SILVERWATER;
        SureButton();
    }

    private void OnToggle_goldWater(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.GOLDWATER;
        SureButton();
    }

    private void OnToggle_werrwolf(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Toggle_werrwolf maps to Job.WEREWOLF.
        job = Job.WEREWOLF;
        SureButton();
    }

    private void OnToggle_god(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.GOD;
        SureButton();
    }

    private void OnToggle_idiot(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.IDIOT;
        SureButton();
    }

    private void OnToggle_Mestizo(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Toggle_Mestizo maps to Job.HYBRID.
        job = Job.HYBRID;
        SureButton();
    }

    private void OnToggle_goodPeople(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.GOODPEOPLE;
        SureButton();
    }

    private void OnToggle_guard(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.GUARD;
        SureButton();
    }

    private void OnToggle_sorceress(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.SORCERESS;
        SureButton();
    }

    private void OnToggle_huntsman(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Toggle_huntsman maps to Job.HUNTER.
        job = Job.HUNTER;
        SureButton();
    }

    private void OnToggle_seer(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.SEER;
        SureButton();
    }

    private void OnToggle_civilian(UnityEngine.EventSystems.PointerEventData obj)
    {
        job = Job.CIVILIAN;
        SureButton();
    }

    /// <summary>
    /// Confirms the pick by passing job to the callback and then closing the mini info UI. Both the
    /// callback and the panel come from SetData, so a click that arrives before SetData has run
    /// finds them unset.
    /// </summary>
    private void SureButton()
    {
        // The callback runs before DestroyUI, so the receiver gets the Job while the panel still
        // exists.
        getGuessJibEvent(job);
        personalInfoMiniUI.DestroyUI();
    }


    /// <summary>
    /// Stores the callback and the panel, then decides which roles are greyed. playerJob picks the
    /// hint text and can grey everything. jobs lists integer role keys that keep roles clickable.
    /// myJob names one more role to grey unless it is CIVILIAN.
    /// </summary>
    public void SetData(PersonalInfoMiniUI _personalInfoMiniUI, Job myJob, List<IntIntME> jobs, bool isGoodPeople, Job playerJob, Action<Job> _getGuessJib)
    {
        personalInfoMiniUI = _personalInfoMiniUI;
        getGuessJibEvent = _getGuessJib;

        // Maps each of the twelve pickable roles to "greyed". Every role starts at false, so it
        // stays clickable unless a rule below sets it to true.
        Dictionary<Job, bool> showJobs = new Dictionary<Job, bool>();
        showJobs.Add(Job.CIVILIAN, false);
        showJobs.Add(Job.GOD, false);
        showJobs.Add(Job.GOLDWATER, false);
        showJobs.Add(Job.GOODPEOPLE, false);
        showJobs.Add(Job.GUARD, false);
        showJobs.Add(Job.HUNTER, false);
        showJobs.Add(Job.HYBRID, false);
        showJobs.Add(Job.IDIOT, false);
        showJobs.Add(Job.SEER, false);
        showJobs.Add(Job.SILVERWATER, false);
        showJobs.Add(Job.SORCERESS, false);
        showJobs.Add(Job.WEREWOLF, false);

        // The hint text depends only on playerJob. IDIOT and GOODPEOPLE each get their own
        // message, and every other value, NOJOB included, gets the general one.
        if (playerJob == Job.IDIOT)
        {
            Lbl_des.SetText(L10N.Localize("已知身份是白痴,不能使用标记"));
        }
        else if (playerJob == Job.GOODPEOPLE)
        {
            Lbl_des.SetText(L10N.Localize("已知身份是好人,不能使用标记"));
        }
        else
        {
            Lbl_des.SetText(L10N.Localize("可标记玩家身份"));
        }

        // Any playerJob other than NOJOB and GOODPEOPLE greys every role and returns early, so
        // none of the rules below run for it. For example, IDIOT ends here with all twelve roles
        // grey.
        if (playerJob != Job.NOJOB && playerJob != Job.GOODPEOPLE)
        {
            // The keys are copied into a list first, so the loop does not enumerate the same
            // dictionary it is writing to.
            List<Job> jobList22 = new List<Job>(showJobs.Keys);
            for (int i = 0; i < jobList22.Count; i++)
            {
                if (showJobs.ContainsKey(jobList22[i]))
                {
                    showJobs[jobList22[i]] = true;
                }
            }
            SetJobActive(showJobs);
            return;
        }


        // Reached only for NOJOB or GOODPEOPLE. These eight roles are greyed when they are absent
        // from jobs. GOD, GOLDWATER, GOODPEOPLE and SILVERWATER are never touched by this loop.
        List<Job> tempJob = new List<Job>();
        tempJob.Add(Job.CIVILIAN);
        tempJob.Add(Job.GUARD);
        tempJob.Add(Job.HUNTER);
        tempJob.Add(Job.HYBRID);
        tempJob.Add(Job.IDIOT);
        tempJob.Add(Job.SEER);
        tempJob.Add(Job.SORCERESS);
        tempJob.Add(Job.WEREWOLF);
        for (int i = 0; i < tempJob.Count; i++)
        {
            // A role stays clickable only if some entry's key equals its enum's integer value, so
            // an empty jobs greys all eight. Example: with NOJOB, jobs keyed to SEER and WEREWOLF,
            // and myJob GUARD, the roles CIVILIAN, GUARD, HUNTER, HYBRID, IDIOT and SORCERESS turn
            // grey. SEER, WEREWOLF and the four roles outside this list stay clickable.
            bool temp = jobs.Exists(info => info.key == (int)tempJob[i]);
            if (temp == false)
            {
                showJobs[tempJob[i]] = true;
            }
        }
        // The caller's own role is greyed unless it is CIVILIAN. If myJob is not one of the twelve
        // keys, the indexer adds it, and SetJobActive has no branch for it, so it is ignored.
        if (myJob != Job.CIVILIAN)
        {
            showJobs[myJob] = true;
        }
        // For GOODPEOPLE, WEREWOLF is greyed even when jobs would have kept it clickable.
        if (playerJob == Job.GOODPEOPLE)
        {
            showJobs[Job.WEREWOLF] = true;
        }
        SetJobActive(showJobs);
    }

    /// <summary>
    /// Turns on one object per role: the coloured toggle for false and the grey twin for true. It
    /// only ever calls SetActive(true), so it never hides anything that was already showing. A key
    /// outside the twelve roles falls through every branch.
    /// </summary>
    private void SetJobActive(Dictionary<Job, bool> showJobs)
    {
        foreach (var item in showJobs)
        {
            if (item.Key == Job.GOD)
            {
                if (item.Value == false)
                {
                     Toggle_god.SetActive(true);
                }
                else
                {
                    Toggle_godGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.GOLDWATER)
            {
                if (item.Value == false)
                {
                    Toggle_goldWater.SetActive(true);
                }
                else
                {
                    Toggle_goldWaterGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.GOODPEOPLE)
            {
                if (item.Value == false)
                {
                    Toggle_goodPeople.SetActive(true);
                }
                else
                {
                    Toggle_goodPeopleGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.GUARD)
            {
                if (item.Value == false)
                {
                    Toggle_guard.SetActive(true);
                }
                else
                {
                    Toggle_guardGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.HUNTER)
            {
                if (item.Value == false)
                {
                    Toggle_huntsman.SetActive(true);
                }
                else
                {
                    Toggle_huntsmanGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.HYBRID)
            {
                if (item.Value == false)
                {
                    Toggle_Mestizo.SetActive(true);
                }
                else
                {
                    Toggle_MestizoGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.IDIOT)
            {
                if (item.Value == false)
                {
                    Toggle_idiot.SetActive(true);
                }
                else
                {
                    Toggle_idiotGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.SEER)
            {
                if (item.Value == false)
                {
                    Toggle_seer.SetActive(true);
                }
                else
                {
                    Toggle_seerGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.SILVERWATER)
            {
                if (item.Value == false)
                {
                    Toggle_silverWater.SetActive(true);
                }
                else
                {
                    Toggle_silverWaterGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.SORCERESS)
            {
                if (item.Value == false)
                {
                    Toggle_sorceress.SetActive(true);
                }
                else
                {
                    Toggle_sorceressGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.WEREWOLF)
            {
                if (item.Value == false)
                {
                    Toggle_werrwolf.SetActive(true);
                }
                else
                {
                    Toggle_werrwolfGrey.SetActive(true);
                }
            }
            else if (item.Key == Job.CIVILIAN)
            {
                if (item.Value == false)
                {
                    Toggle_civilian.SetActive(true);
                }
                else
                {
                    Toggle_civilianGrey.SetActive(true);
                }
            }
        }
    }
}
