/*
 * Schedules local reminders in the player's chosen language, based on stored preference values,
 * whenever the component is enabled. Awake snapshots the life count and arms three once-flags.
 * OnEnable then checks, in order, the unlimited-life marker, the game-over state in the "game"
 * scene and the reward marker, calling unlimitedLifeNot, heartComesNot or rewardGameNot. Each
 * helper fills its title/body fields from a language switch, builds a Notification with LargeIcon
 * and hands it to NotificationManager with an ID and a delay in milliseconds. PlayerPrefs markers
 * stop repeats across sessions and the flags stop repeats within one component's lifetime, while
 * rewardGameNot_cancel clears the reward reminder and its marker.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
/// <summary>
/// Scheduling happens only from the Awake and OnEnable callbacks and the two public reward methods,
/// so the component must sit on a GameObject that gets enabled.
/// </summary>
public class NotificationSystem : MonoBehaviour
{
    /// <summary>
    /// Read once in Awake and never refreshed, so the game-over check below sees the life count
    /// from when this component woke.
    /// </summary>
    private int Heart;
    /// <summary>
    /// Cleared by heartComesNot, so the life reminder is scheduled at most once per component
    /// instance, however often the component is re-enabled.
    /// </summary>
    bool activeOnce;
    /// <summary>
    /// Cleared on the first OnEnable that finds the rewardNot marker at zero, whether or not the
    /// current level is a milestone.
    /// </summary>
    bool activeOnceReward;
    /// <summary>
    /// Cleared once the unlimited-life marker is found at zero, so that branch runs at most once
    /// per instance.
    /// </summary>
    bool activeOnceLimited;
    /// <summary>
    /// Set in the Inspector and attached as the large icon of every notification built here.
    /// </summary>
    public Texture2D LargeIcon;
    /// <summary>
    /// These six text fields are public and serialized, so their Inspector values remain the text
    /// whenever the stored language matches no case in the helper that fills them.
    /// </summary>
    public string title;
    public string body;
    public string title_Unlimited;
    public string body_Unlimited;
    public string title_Reward;
    public string body_Reward;

    /// <summary>
    /// Unity calls Awake before OnEnable on the first activation, so the once-flags are already
    /// true during that first OnEnable call.
    /// </summary>
    void Awake()
    {
        // GetInt returns 0 when the Lifes key is absent, so a fresh install reads as zero lives
        // for the game-over check.
        Heart = PlayerPrefs.GetInt("Lifes");
        activeOnce = true;
        activeOnceReward = true;
        activeOnceLimited = true;

    }
    void OnEnable()
    {
       
        // A zero marker means the unlimited-life reminder has not yet been scheduled. The flag is
        // cleared before the inner check, so a zero UnlimitedLifeTime still uses up this
        // instance's one try.
        if (PlayerPrefs.GetInt("UnlimitedLifeTime_Not") == 0 && activeOnceLimited)
        {
                    activeOnceLimited = false;
        // GetInt also defaults to 0 for an absent key, so a player with no stored unlimited-life
        // value gets nothing scheduled here.
        if (PlayerPrefs.GetInt("UnlimitedLifeTime") != 0)
            {
                unlimitedLifeNot();
                // The marker is written whenever UnlimitedLifeTime is nonzero, including values
                // that unlimitedLifeNot has no delay for, so later starts skip this branch.
                PlayerPrefs.SetInt("UnlimitedLifeTime_Not", 5);
            }
        }
        // The && operators short-circuit, so the Canvas/MenuGameOver lookup runs only in the
        // "game" scene while activeOnce holds. The reminder also needs the game-over menu to be
        // showing and the Awake snapshot of lives to be zero.
        if (SceneManager.GetActiveScene().name == "game" && activeOnce && GameObject.Find("Canvas").transform.Find("MenuGameOver").gameObject.activeSelf && Heart == 0)
        {
            heartComesNot();
        }
        // A zero marker means no reward reminder is scheduled yet; rewardGameNot sets it, so a
        // non-milestone level leaves it for a later start to try again.
        if (PlayerPrefs.GetInt("rewardNot") == 0)
        {
            if (activeOnceReward)
            {
                activeOnceReward = false;
                // Only the listed milestone levels schedule a reminder. For example, 140 calls
                // rewardGameNot, while 141 falls to default and does nothing.
                switch (PlayerPrefs.GetInt("lastOpenedLevel"))
                {
                    case 40:
                        rewardGameNot();
                        break;

                    case 140:
                        rewardGameNot();
                        break;

                    case 300:
                        rewardGameNot();
                        break;

                    case 600:
                        rewardGameNot();
                        break;

                    case 900:
                        rewardGameNot();
                        break;

                    case 1200:
                        rewardGameNot();
                        break;

                    case 1500:
                        rewardGameNot();
                        break;

                    case 1800:
                        rewardGameNot();
                        break;

                    default:
                        break;
                }
            }
        }
    }
    void unlimitedLifeNot()
    {
            // There is no default case, so an unmatched language leaves title_Unlimited and
            // body_Unlimited at whatever they held before.
            switch (PlayerPrefs.GetString("GameLanguage"))
            {
                case "Turkish":

                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Sınırsız canla oynamak için son 1 saat!";

                    break;

                case "French":
                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Dernière heure pour jouer avec des vies infinies";
                    break;

                case "Spanish":
                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Te queda 1 hora para jugar con vidas ilimitadas";
                    break;

                case "Japanese":
                    title_Unlimited = "";
                    body_Unlimited = "制限なしのライフでプレイする残り時間1時間";
                    break;

                case "Portuguese":
                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Última hora para jogar com vidas ilimitadas";
                    break;

                case "Chinese":
                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "可以无限次玩的最后1个小时";
                    break;

                case "Korean":
                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "무제한 생명으로 플레이할 마지막 1시간";
                    break;

                case "Russian":
                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Остался 1 час для игры с неограниченными жизнями";
                    break;

                case "Arabic":
                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "آخر ساعة للعب بمحاولات غير محدودة";
                    break;
                case "German":

                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Nur noch 1 Stunde, um mit unbegrenzten Leben zu spielen";

                    break;
                case "English":

                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Last 1 hour to play with unlimited lives";

                    break;

                case "Italian":


                    title_Unlimited = "Farm Bubbles";
                    body_Unlimited = "Ti rimane solo 1 ora per giocare con le vite illimitate";
                    break;
            }

            // Each stored value maps to a delay one hour shorter than itself. For example, 3 gives
            // 2 * 60 * 60 * 1000 = 7,200,000 ms, 6 gives 5 hours, 8 gives 7 and 12 gives 11. Any
            // other value schedules nothing. All four branches use ID 4 and turn sound off.
            if (PlayerPrefs.GetInt("UnlimitedLifeTime") == 3)
            {

                Notification notification = new Notification("octopus", title_Unlimited, body_Unlimited);
                notification.EnableSound(false);
                notification.SetSticky(false);
                notification.SetLargeIcon(LargeIcon);

                NotificationManager.ShowNotification(4, notification, 2 * 60 * 60 * 1000 , -1);
            }

            else if (PlayerPrefs.GetInt("UnlimitedLifeTime") == 6)
            {
                Notification notification = new Notification("octopus", title_Unlimited, body_Unlimited);
                notification.EnableSound(false);
                notification.SetSticky(false);
                notification.SetLargeIcon(LargeIcon);
                NotificationManager.ShowNotification(4, notification, 5 * 60 * 60 * 1000, -1);
            }
            
            else if (PlayerPrefs.GetInt("UnlimitedLifeTime") == 8)
            {
                Notification notification = new Notification("octopus", title_Unlimited, body_Unlimited);
                notification.EnableSound(false);
                notification.SetSticky(false);
                notification.SetLargeIcon(LargeIcon);
                NotificationManager.ShowNotification(4, notification, 7 * 60 * 60 * 1000, -1);
            }
            else if(PlayerPrefs.GetInt("UnlimitedLifeTime") == 12)
            {
                Notification notification = new Notification("octopus", title_Unlimited, body_Unlimited);
                notification.EnableSound(false);
                notification.SetSticky(false);
                notification.SetLargeIcon(LargeIcon);
                NotificationManager.ShowNotification(4, notification, 11 * 60 * 60 * 1000, -1);
            }
       
    } 

    /// <summary>
    /// Schedules the reward-game reminder under ID 3, which is the ID rewardGameNot_cancel removes,
    /// and sets the rewardNot marker.
    /// </summary>
    public void rewardGameNot()
    {
            // Like the other helpers, this switch has no default, so an unmatched language keeps
            // the previous title_Reward and body_Reward.
            switch (PlayerPrefs.GetString("GameLanguage"))
                  
            {
                case "Turkish":

                    title_Reward = "Farm Bubbles";
                    body_Reward = "Ödüllü oyun oynamak için son 24 saat!";
                    break;

                case "French":

                    title_Reward = "Farm Bubbles";
                    body_Reward = "Il est temps de t'amuser avec Farm Bubbles";
                    break;

                case "Spanish":

                    title_Reward = "Farm Bubbles";
                    body_Reward = "Es hora de divertirse con Farm Bubbles";
                    break;

                case "Japanese":

                    title_Reward = "";
                    body_Reward = "「ファーム・バブルズ」で楽しむ時間です！";
                    break;

                case "Portuguese":
                    title_Reward = "Farm Bubbles";
                    body_Reward = "Tempo de se divertir no Jogo de Disparo de Bolhas Farm Bubbles";
                    break;

                case "Chinese":
                    title_Reward = "Farm Bubbles";
                    body_Reward = "是时候在Farm Bubbles（农场泡泡）中寻找乐趣了";
                    break;

                case "Korean":
                    title_Reward = "";
                    body_Reward = "농장 버블에서 재미있게 즐길 시간";
                    break;

                case "Russian":
                    title_Reward = "";
                    body_Reward = "Осталось 24 часа бонусной игры";
                    break;

                case "Arabic":

                    title_Reward = "Farm Bubbles";
                    body_Reward = " آخر 24 ساعة للعب المكافأة";
                    break;
                    
                case "German":

                    title_Reward = "Farm Bubbles";
                    body_Reward = "Nur noch 24 Stunden für das Belohnungsspiel";
                    break;
                    
                case "English":

                    title_Reward = "Farm Bubbles";
                    body_Reward = "Last 24 hours to play Reward Game";
                    break;
                    
                case "Italian":

                    title_Reward = "Farm Bubbles";
                    body_Reward = "Ultime 24 ore per giocare al Gioco ricompensa";
                    break;
            }

            Notification notification = new Notification("octopus", title_Reward, body_Reward);
            // Unlike the unlimited-life reminder, this one plays sound. Its delay is 24 * 60 * 60
            // * 1000 = 86,400,000 ms.
            notification.EnableSound(true);
            notification.SetSticky(false);
            notification.SetLargeIcon(LargeIcon);
            NotificationManager.ShowNotification(3, notification, 24 * 60 * 60 * 1000, -1);
            PlayerPrefs.SetInt("rewardNot", 5);
            // FirstPlayNot is written alongside rewardNot, and both get the value 5.
            PlayerPrefs.SetInt("FirstPlayNot", 5);
        
    }
    /// <summary>
    /// Cancels reminder ID 3 and zeroes rewardNot, so a later component instance at a milestone
    /// level can schedule it again, because its Awake re-arms activeOnceReward. The current
    /// instance cannot, because its flag is already cleared.
    /// </summary>
    public void rewardGameNot_cancel()
    {
        NotificationManager.Cancel(3);
        PlayerPrefs.SetInt("rewardNot", 0);
    } 

private void heartComesNot()
    {
        // The flag is cleared before anything else so that re-enabling the component cannot
        // schedule a second life reminder.
        activeOnce = false;
        
            // Languages without a case, such as Italian, keep the previous or Inspector title and
            // body.
            switch (PlayerPrefs.GetString("GameLanguage"))
            {
                case "Turkish":

                    title = "Yeni bir can geldi.";
                    body = "Yeni bir can geldi. Farm Bubbles oynamaya devam edebilirsin!";

                    break;

                case "French":
                    title = "Here is a new life.";
                    body = "Here is a new life. Continue popping bubbles at Farm Bubbles!";
                    break;

                case "Spanish":
                    title = "Here is a new life.";
                    body = "Here is a new life. Continue popping bubbles at Farm Bubbles!";
                    break;

                case "Japanese":
                    title = "ライフはフル状態です。";
                    body = "ファームバブルで遊んで、バブルを破裂させていきましょう。";
                    break;

                case "Portuguese":
                    title = "Aqui está uma nova vida.";
                    body = "Aqui está uma nova vida. Continue estourando bolhas no Bolhas da Fazenda";
                    break;

                case "Chinese":
                    title = "您获得一次新的生命。";
                    body = "您获得一次新的生命。继续在农场泡泡打泡泡球吧。";
                    break;

                case "Korean":
                    title = "새로운 생명이 있습니다.";
                    body = "새로운 생명이 있습니다. Farm Bubbles에서 계속 버블을 터뜨리세요.";
                    break;

                case "Russian":
                    title = "У тебя новая жизнь.";
                    body = "У тебя новая жизнь. Можно и дальше лопать шарики в игре!";
                    break;

                case "Arabic":

                    title = "استمر في تفجير الفقاعات في لعب";
                    body = "إليك محاولة جديدة. استمر في تفجير الفقاعات في لعبة Farm Bubbles!";
                    break;
                    
                case "German":
                   
                    title = "Hier ist ein neues Leben.";
                    body = "Hier ist ein neues Leben. Lasse weiterhin Blasen zerplatzen bei Farm Bubbles!";
                    
                    break;
                    
                case "English":
                   
                    title = "Here is a new life.";
                    body = "Here is a new life. Continue popping bubbles at Farm Bubbles!";
                    
                    break;
            }
        


        // Built with sound on and not sticky, the same settings as the reward reminder. It uses ID
        // 1 with a delay of 15 * 60 * 1000 = 900,000 ms.
        Notification notification = new Notification("octopus", title, body);
        notification.EnableSound(true);
        notification.SetSticky(false);
        notification.SetLargeIcon(LargeIcon);
        //15 Minute in miliseconds
        NotificationManager.ShowNotification(1, notification, 15 * 60 * 1000, -1);
    }

   

}
