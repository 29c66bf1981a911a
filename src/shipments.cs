/*
 * Runs three parallel shipment goals, each with a reward: build (own more of a random item),
 * research (earn more total credits) and combat (gain attack points). Each generateNew method
 * snapshots a baseline into globVar and picks a target and a reward. Every frame, Update refreshes
 * the counts, redraws the panels and runs the checks. A check returns true once progress from the
 * baseline reaches the target. sendShipment pays out and regenerates every complete goal, then
 * requests an ad from the ads component on the same object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class shipments : MonoBehaviour
{
    public GameObject manager;
    public Button button_sendShipment;
    public Image b_progressBar;
    public Text b_item;
    public Text b_progressDiv;
    public Text b_reward;

    public Image c_progressBar;
    public Text c_item;
    public Text c_progressDiv;
    public Text c_reward;

    public Image r_progressBar;
    public Text r_item;
    public Image r_icon;
    public Text r_progressDiv;
    public Text r_reward;
    public Image b_icon;


    public Image b_progressBar_ext;
    public Image r_progressBar_ext;
    public Image c_progressBar_ext;
    public Text c_r_build;
    public Text c_r_rse;
    public Image c_r_rseIcon;
    public Text c_r_dmg;
    public AudioClip shipmentReadySound;
    public AudioSource soundPlayer;
    public GameObject[] indicators = new GameObject[3];
    // Start is called before the first frame update
    void Start()
    {
        // Generating the goals here sets the targets before the first Update divides by them.
        generateShipments();
    }

    public void generateShipments(){
        generateNewBShipment();
        generateNewRShipment();
        generateNewCShipment();
    }
 
    void Update()
    {
        globVar.Instance.funds = globVar.Instance.credits;
        // Column 2 holds the item's owned count as text. It is reread every frame so build
        // progress tracks purchases.
        globVar.Instance.bNumOfItemsCurrent = int.Parse(globVar.Instance.itemDisplay[globVar.Instance.bIdx, 2]);
        autoDisableSendButton();
        showB_shipment();
        showR_shipment();
        showC_shipment();
        check_bShipmentComplete();
        check_rShipmentComplete();
        check_cShipmentComplete();
        showCurrentRewards();
    }
    void autoDisableSendButton(){
        // The button is enabled while at least one goal is complete.
        if (check_bShipmentComplete() == false && check_rShipmentComplete() == false && check_cShipmentComplete() == false){
            button_sendShipment.interactable = false;
        }
        else{
            button_sendShipment.interactable = true;
        }
    }

    public void sendShipment(){
        if (check_rShipmentComplete() == true){
            rRewarder();
            generateNewRShipment();
        }
        // The research goal is settled before the build reward is added. Because of that, the
        // build reward counts toward the new research target. The new build goal also picks its
        // item from the credits after payout.
        if (check_bShipmentComplete() == true){
            bRewarder();
            generateNewBShipment();
        }
        if (check_cShipmentComplete() == true){
            cRewarder();
            generateNewCShipment();
        }
        gameObject.GetComponent<ads>().requestIstAd();
    }

    void generateNewBShipment(){
        globVar.Instance.bShipmentChecked = false;
        globVar.Instance.bMaxIdx = 0;
        // bMaxIdx ends as the highest row whose price (column 1) is below credits, or 0 if none
        // is.
        for(int i = 0; i < 21; i ++){
            if (globVar.Instance.credits > double.Parse(globVar.Instance.itemDisplay[i,1])){
                globVar.Instance.bMaxIdx = i;
            }
        }
        // Random.value lies in 0..1 inclusive. With bMaxIdx 5, this gives 0 to 4, and 5 only when
        // the value is exactly 1.
        globVar.Instance.bIdx = (int)(UnityEngine.Random.value * globVar.Instance.bMaxIdx + 0);
        // The required quantity is 3 to 9, or 10 at a value of exactly 1.
        globVar.Instance.bIdxQ = (int)(UnityEngine.Random.value * 7 + 3);
        globVar.Instance.bIdxQc = int.Parse(globVar.Instance.itemDisplay[globVar.Instance.bIdx, 2]);    
        // The reward is the item's price times a factor between 3 and 4.
        globVar.Instance.bReward = double.Parse(globVar.Instance.itemDisplay[globVar.Instance.bIdx, 1]) * (UnityEngine.Random.value * 1 + 3); 
    }

    bool check_bShipmentComplete(){
        // This is integer division. With baseline 2 and target 5, owning 7 gives 5/5=1, which is
        // complete, while owning 6 gives 4/5=0.
        if ((globVar.Instance.bNumOfItemsCurrent - globVar.Instance.bIdxQc) / globVar.Instance.bIdxQ >= 1){
            // The checked flag makes the indicator and sound fire once per goal, even though the
            // check runs several times per frame.
            if (globVar.Instance.bShipmentChecked == false){
                indicators[0].SetActive(true);
                globVar.Instance.bShipmentChecked = true;
                soundPlayer.GetComponent<AudioSource>().PlayOneShot(shipmentReadySound, 1);
                Invoke("b_hideIndicator", 2f);
            }
            return true;
        }
        return false;
    }

    
    void bRewarder(){
        globVar.Instance.credits += globVar.Instance.bReward;
        globVar.Instance.TotalCredits += globVar.Instance.bReward;
    }

    void rRewarder(){
        // This grants one unit of the item row rReward. It adds column 4 to autoIncrRate,
        // increments the count in column 2 and scales the price in column 1 by globVar.multiplier,
        // writing both back as strings.
        int q = int.Parse(globVar.Instance.itemDisplay[globVar.Instance.rReward, 2]);
        int incr = int.Parse(globVar.Instance.itemDisplay[globVar.Instance.rReward, 4]);
        float price = float.Parse(globVar.Instance.itemDisplay[globVar.Instance.rReward, 1]);
        globVar.Instance.autoIncrRate += incr;
        q += 1;
        price *= globVar.Instance.multiplier;
        globVar.Instance.itemDisplay[globVar.Instance.rReward,1] = string.Concat(price);
        globVar.Instance.itemDisplay[globVar.Instance.rReward,2] = string.Concat(q);
    }

    void cRewarder(){
        globVar.Instance.numBombs += globVar.Instance.cReward;
    }

    void showB_shipment(){
        // The float cast avoids integer division, so the bar fills fractionally.
        b_progressBar.fillAmount = ((globVar.Instance.bNumOfItemsCurrent - globVar.Instance.bIdxQc) / ((float)globVar.Instance.bIdxQ));
        b_progressBar_ext.fillAmount = ((globVar.Instance.bNumOfItemsCurrent - globVar.Instance.bIdxQc) / ((float)globVar.Instance.bIdxQ));
        b_item.text = globVar.Instance.itemDisplay[globVar.Instance.bIdx, 0];
        b_progressDiv.text = (globVar.Instance.bNumOfItemsCurrent - globVar.Instance.bIdxQc) + "/" + globVar.Instance.bIdxQ;
        b_icon.GetComponent<Image>().sprite = globVar.Instance.icons[globVar.Instance.bIdx];
        b_reward.text = globVar.Instance.dNum(globVar.Instance.bReward);
    }
    
    void showR_shipment(){
        r_progressBar.fillAmount = (float)((globVar.Instance.TotalCredits-globVar.Instance.currRsePts) / (globVar.Instance.nextRsePts));
        r_progressBar_ext.fillAmount = (float)((globVar.Instance.TotalCredits-globVar.Instance.currRsePts) / (globVar.Instance.nextRsePts));
        r_item.text = "Earn " + globVar.Instance.dNum(globVar.Instance.nextRsePts) + " credits.";
        r_reward.text = "1 x " + globVar.Instance.itemDisplay[globVar.Instance.rReward, 0]; 
        // The percentage is truncated by the int cast.
        r_progressDiv.text = (int)((globVar.Instance.TotalCredits-globVar.Instance.currRsePts) / (globVar.Instance.nextRsePts)*100) + "%";
        r_icon.GetComponent<Image>().sprite = globVar.Instance.icons[globVar.Instance.rReward];
    }

    void showC_shipment(){
        c_progressBar.fillAmount = (float)(globVar.Instance.t_attack - globVar.Instance.ccAp) / globVar.Instance.cgAp;
        c_progressBar_ext.fillAmount = (float)(globVar.Instance.t_attack - globVar.Instance.ccAp) / globVar.Instance.cgAp;
        c_item.text = "Get " + globVar.Instance.dNum(globVar.Instance.cgAp) + "AP.";
        c_reward.text = globVar.Instance.cReward + " x bombardments";
        c_progressDiv.text = (int)((float)(globVar.Instance.t_attack - globVar.Instance.ccAp) / globVar.Instance.cgAp * 100) + "%";
    }

    void generateNewRShipment(){
        globVar.Instance.rShipmentChecked = false;
        globVar.Instance.currRsePts = globVar.Instance.TotalCredits;
        // Below 10000 total credits, the target is 5000 to 10000 more. Above that, it is 2 to 4
        // times the current total. For example, 20000 with a value of 0.5 needs 60000 more.
        if (globVar.Instance.TotalCredits < 10000){
            globVar.Instance.nextRsePts = UnityEngine.Random.value * 5000 + 5000;
        }
        else{
            globVar.Instance.nextRsePts = (UnityEngine.Random.value*2 + 2) * globVar.Instance.TotalCredits;
        }
        // When totalItems minus totalLocks lies in 1..21, the reward row is that difference.
        // Otherwise it is random, 2 to 16.
        if (globVar.Instance.totalItems - globVar.Instance.totalLocks > 0 && globVar.Instance.totalItems - globVar.Instance.totalLocks <= 21){
            globVar.Instance.rReward = globVar.Instance.totalItems - globVar.Instance.totalLocks;
        }
        else{
            globVar.Instance.rReward = (int)(UnityEngine.Random.value * 15 + 2);
        }
    }

    bool check_rShipmentComplete(){
        if ((float)((globVar.Instance.TotalCredits-globVar.Instance.currRsePts) / (globVar.Instance.nextRsePts)) >= 1){
            if (globVar.Instance.rShipmentChecked == false){
                indicators[1].SetActive(true);
                globVar.Instance.rShipmentChecked = true;
                soundPlayer.GetComponent<AudioSource>().PlayOneShot(shipmentReadySound, 1);
                Invoke("r_hideIndicator", 2f);
            }
            return true;
        }
        return false;
    }

    void generateNewCShipment(){
        globVar.Instance.cShipmentChecked = false;
        globVar.Instance.ccAp = globVar.Instance.t_attack;
        // Below 10 AP, the target is 10. Otherwise it is 2 to 2.5 times the current total; for
        // example, 40 AP with a value of 0.4 needs 88.
        if (globVar.Instance.t_attack < 10){
            globVar.Instance.cgAp = 10;
        }
        else{
            globVar.Instance.cgAp = (int)((UnityEngine.Random.value*0.5 + 2) * globVar.Instance.t_attack) ;
        }
        
        // The reward is 1 to 4 bombardments.
        globVar.Instance.cReward = (int)(UnityEngine.Random.value * 4 + 1);
    }

    bool check_cShipmentComplete(){
        // Unlike the build check, this compares the gained amount directly against the target.
        if (globVar.Instance.t_attack - globVar.Instance.ccAp >= globVar.Instance.cgAp){
            if (globVar.Instance.cShipmentChecked == false){
                indicators[2].SetActive(true);
                globVar.Instance.cShipmentChecked = true;
                soundPlayer.GetComponent<AudioSource>().PlayOneShot(shipmentReadySound, 1);
                Invoke("c_hideIndicator", 2f);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Called by name two seconds after a goal first completes.
    /// </summary>
    void b_hideIndicator(){
        indicators[0].SetActive(false);
    }

    void r_hideIndicator(){
        indicators[1].SetActive(false);
    }

    void c_hideIndicator(){
        indicators[2].SetActive(false);
    }

    /// <summary>
    /// Shows the rewards that are ready to send. Research always counts as one item.
    /// </summary>
    void showCurrentRewards(){
        if (check_rShipmentComplete()){
            c_r_rse.text = 1 + "";
        }
        else{
            c_r_rse.text = 0 + "";
        }
        if (check_bShipmentComplete()){
            c_r_build.text = globVar.Instance.bReward + "";
        }
        else{
            c_r_build.text = 0 + "";
        }
        if (check_cShipmentComplete()){
            c_r_dmg.text = globVar.Instance.cReward + "";
        }
        else{
            c_r_dmg.text = 0 + "";
        }
        c_r_rseIcon.GetComponent<Image>().sprite= globVar.Instance.icons[globVar.Instance.rReward];
    }
}
