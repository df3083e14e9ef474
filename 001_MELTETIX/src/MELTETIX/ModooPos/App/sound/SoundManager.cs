/*
 * Plays notification sounds from wav files in the "sounds" folder under the application startup
 * path. Two registries are kept in static lists. The first is a fixed table from SoundType to a
 * file name, whose SoundPlayer objects are created by initialize. The second is an id-keyed list
 * that callers fill at run time through addSoundData2. The play methods do nothing unless Enabled
 * is true. They return 1 when a sound was started, 0 when disabled or not found, and -99 when an
 * exception was caught. The many playSoundXxx wrappers take a play flag and return 1 without
 * sounding when it is false. Order-based wrappers pick a sound from the order kind and can return
 * -1 or -2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.IO;
using MELTETIX.ModooPos.App.common;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.sound
{
    /// <summary>
    /// Everything is static state shared by the whole process, so the last Play or PlayLooping call
    /// on any player decides what is heard.
    /// </summary>
    public class SoundManager
    {
        /// <summary>
        /// Each member is looked up in mListSoundDatas by playSound and playSoundLooping.
        /// </summary>
        public enum SoundType
        {
            DeliveryRegister,
            DeliveryAssign,
            DeliveryChangeAssign,
            DeliveryPickup,
            DeliveryComplete,
            DeliveryCancel,
            CompletePayment,
            CancelPayment,
            OrderDelivery,
            OrderKiosk,
            OrderTable,
            OrderTogo,
            OrderReceive,    // 주문접수 (앱 주문 팝업 : 수락)
            OrderCanceled,   // 주문취소 (앱 주문 팝업 : 거절)
            Notice,
            OrderFromKiosk,
            CallStaff,          // 직원호출
            RequestReceipt,     // 영수증요청

            // 배민커넥트 앱주문 알림음
            BmagentOrderNew,                // 일반 주문 알림
            BmagentOrderNew1,               // 다른 일반 주문 알림
            BmagentOrderNewStore,           // 포장주문 알림
            BmagentOrderNewEatIn,           // 매장식사주문 알림
            BmagentDeliveryAssign,          // 배차완료 알림
            BmagentStatusChange,            // 상태변경 알림
            BmagentOrderCookStart,          // 조리시작 알림
        };            

        /// <summary>
        /// File names are relative to the sounds folder; the Bmagent entries sit in a baemin
        /// subfolder. CallStaff and RequestReceipt use the same file. Lookups take the first entry
        /// matching a type, so list order only matters if a type were repeated.
        /// </summary>
        static readonly List<SoundData> mListSoundDatas = new List<SoundData>()
        {
            new SoundData { type=SoundType.DeliveryRegister, file="register_delivery.wav" },
            new SoundData { type=SoundType.DeliveryAssign, file="assign_driver.wav" },
            new SoundData { type=SoundType.DeliveryChangeAssign, file="change_driver.wav" },
            new SoundData { type=SoundType.DeliveryComplete, file="complete_delivery.wav" },
            new SoundData { type=SoundType.DeliveryCancel, file="cancel_delivery.wav" },
            new SoundData { type=SoundType.CompletePayment, file="complete_payment.wav" },
            new SoundData { type=SoundType.CancelPayment, file="cancel_payment.wav" },
            new SoundData { type=SoundType.OrderDelivery, file="order_delivery.wav" },
            new SoundData { type=SoundType.OrderKiosk, file="order_kiosk.wav" },
            new SoundData { type=SoundType.OrderTable, file="order_table.wav" },
            new SoundData { type=SoundType.OrderTogo, file="order_togo.wav" },
            new SoundData { type=SoundType.Notice, file="dingdong.wav" },
            new SoundData { type=SoundType.OrderReceive, file="app_order_receive.wav" },
			new SoundData { type=SoundType.OrderCanceled, file="app_order_canceled.wav" },
            new SoundData { type=SoundType.OrderFromKiosk, file="order_from_kiosk.wav" },
			new SoundData { type=SoundType.CallStaff, file="call_staff.wav" },
            new SoundData { type=SoundType.RequestReceipt, file="call_staff.wav" },

            new SoundData { type=SoundType.BmagentOrderNew, file="baemin\\notiBaemin.wav" },
            new SoundData { type=SoundType.BmagentOrderNew1, file="baemin\\notiBaemin1.wav" },
            new SoundData { type=SoundType.BmagentOrderNewStore, file="baemin\\notiBaeminStore.wav" },
            new SoundData { type=SoundType.BmagentOrderNewEatIn, file="baemin\\notiEatIn.wav" },
            new SoundData { type=SoundType.BmagentDeliveryAssign, file="baemin\\배차완료 알림음.wav" },
            new SoundData { type=SoundType.BmagentStatusChange, file="baemin\\상태 변경 알림음.wav" },
            new SoundData { type=SoundType.BmagentOrderCookStart, file="baemin\\조리시작 알림음.wav" },
        };

        /// <summary>
        /// soundPlayer stays null until initialize runs. Playing before then throws inside
        /// playSound and yields -99.
        /// </summary>
        class SoundData
        {
            public SoundType type { get; set; }
            public string file { get; set; }
            public SoundPlayer soundPlayer { get; set; }
        };

        /// <summary>
        /// Holds one runtime-registered sound. The file is whatever path the caller passed, not one
        /// resolved against the sounds folder.
        /// </summary>
        class SoundData2
        {
            public string id { get; set; }
            public string file { get; set; }
            public SoundPlayer soundPlayer { get; set; }
        };
        /// <summary>
        /// Ids are unique, because addSoundData2 refuses an id that is already present.
        /// </summary>
        static List<SoundData2> _listSoundDatas2 = new List<SoundData2>();
        /// <summary>
        /// Defaults to false, so every play method returns 0 until a caller sets Enabled to true.
        /// </summary>
        static bool mEnabled = false;
        public static bool Enabled { get { return mEnabled; } set { mEnabled = value; } }



        /// <summary>
        /// Creates one SoundPlayer per fixed entry and returns how many were set. The
        /// SoundPlayer(string) constructor only records the path, so a missing file does not fail
        /// here; it surfaces later as an exception in playSound and a -99 result. Calling this
        /// again replaces every player. Returns -99 if anything throws.
        /// </summary>
        public static int initialize()
        {
            try
            {
                int count = 0;
                string folder = Path.Combine(Application.StartupPath, "sounds");

                foreach (SoundData soundData in mListSoundDatas)
                {
                    string filePath = Path.Combine(folder, soundData.file);
                    SoundPlayer soundPlayer = new SoundPlayer(filePath);
                    soundData.soundPlayer = soundPlayer;
                    count++;
                }
                return count;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// Registers a sound under id. It returns 0 when added and 1 when the id is already known,
        /// in which case the existing file is kept. It returns -99, after logging, if creating the
        /// player throws. The id match uses string.Compare, which is case-sensitive.
        /// </summary>
        public static int addSoundData2(string id, string filePathName)
        {
            try
            {
                SoundData2 soundData2 = _listSoundDatas2.Where(o => string.Compare(o.id, id) == 0).FirstOrDefault();
                if (soundData2 == null)
                {                    
                    soundData2 = new SoundData2() { id = id, file = filePathName, soundPlayer = new SoundPlayer(filePathName) };
                    _listSoundDatas2.Add(soundData2);
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                Log.Error("soundManager", e);
                return -99;
            }
        }

        /// <summary>
        /// Plays a registered sound once. It returns 1 if started, and 0 if disabled, if the id is
        /// unknown or if the player is null. Exceptions, such as a missing file at play time, are
        /// logged and give -99.
        /// </summary>
        public static int playSound2(string id)
        {
            try
            {
                if (Enabled)
                {
                    SoundData2 soundData2 = _listSoundDatas2.Where(o => string.Compare(o.id, id) == 0).FirstOrDefault();
                    if (soundData2 != null && soundData2.soundPlayer != null)
                    {
                        // SoundPlayer.Play loads the file if needed and plays it on another
                        // thread, so this returns before the sound ends.
                        soundData2.soundPlayer.Play();
                        return 1;
                    }
                }  
                
                return 0;
            }
            catch (Exception e)
            {
                Log.Error("soundManager", e);
                return -99;
            }
        }

        /// <summary>
        /// Same lookup and return codes as playSound2, but the sound repeats until playback is
        /// stopped.
        /// </summary>
        public static int playSound2Looping(string id)
        {
            try
            {
                if (Enabled)
                {
                    SoundData2 soundData2 = _listSoundDatas2.Where(o => string.Compare(o.id, id) == 0).FirstOrDefault();
                    if (soundData2 != null && soundData2.soundPlayer != null)
                    {
                        soundData2.soundPlayer.PlayLooping();
                        return 1;
                    }
                }

                return 0;
            }
            catch (Exception e)
            {
                Log.Error("soundManager", e);
                return -99;
            }
        }

        /// <summary>
        /// Plays a fixed sound once. First() throws when no entry has this type, and soundPlayer is
        /// null before initialize. Both cases are caught and return -99 without being logged,
        /// unlike the id-keyed methods.
        /// </summary>
        public static int playSound(SoundType soundType)
        {
            try
            {
                if (Enabled)
                {
                    mListSoundDatas.Where(s => s.type == soundType).ToList().First().soundPlayer.Play();
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return -99;
            }
        }

        public static int playSoundLooping(SoundType soundType)
        {
            try
            {
                if (Enabled)
                {
                    // Same lookup as playSound, so the same -99 cases apply, but the sound repeats
                    // until stopped.
                    mListSoundDatas.Where(s => s.type == soundType)
                                   .ToList()
                                   .First().soundPlayer.PlayLooping();
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// Calls Stop on a newly made SoundPlayer rather than on any stored player. It returns 0,
        /// not 1, on success.
        /// </summary>
        public static int stopSound()
        {
            try
            {
                SoundPlayer soundPlayer = new SoundPlayer();
                soundPlayer.Stop();
                return 0;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        //------------------> 배달 알림 사운드

        /// <summary>
        /// 배달 등록 사운드 출력
        /// </summary>
        public static int playSoundDeliveryRegister(bool bPlay)
        {
            // A false flag returns 1, the same value as a sound that was started, so callers
            // cannot tell the two apart. The same holds for every wrapper below.
            if (bPlay)
                return playSound(SoundType.DeliveryRegister);

            return 1;
        }

        /// <summary>
        /// 배차 등록 사운드 출력
        /// </summary>
        public static int playSoundDeliveryAssign(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.DeliveryAssign);

            return 1;
        }

        /// <summary>
        /// 배차 변경 사운드 출력
        /// </summary>
        public static int playSoundDeliveryChangeAssign(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.DeliveryChangeAssign);

            return 1;
        }

        /// <summary>
        /// 배달 완료 사운드 출력
        /// </summary>
        public static int playSoundDeliveryComplete(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.DeliveryComplete);

            return 1;
        }

        /// <summary>
        /// 배달 취소 사운드 출력
        /// </summary>
        public static int playSoundDeliveryCancel(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.DeliveryCancel);

            return 1;
        }

        //------------------> 결제 알림 사운드

        /// <summary>
        /// 결제 완료 사운드 출력
        /// </summary>
        public static int playSoundCompletePayment(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.CompletePayment);

            return 1;
        }

        /// <summary>
        /// 결제 취소 사운드 출력
        /// </summary>
        public static int playSoundCancelPayment(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.CancelPayment);

            return 1;
        }

        //------------------> 주문 알림 사운드

        /// <summary>
        /// 배달 주문 알림
        /// </summary>
        public static int playSoundOrderDelivery(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.OrderDelivery);

            return 1;
        }

        /// <summary>
        /// 키오스크 주문 알림
        /// </summary>
        public static int playSoundOrderKiosk(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.OrderKiosk);

            return 1;
        }

        /// <summary>
        /// 매장 주문 알림
        /// </summary>
        public static int playSoundOrderTable(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.OrderTable);

            return 1;
        }

        /// <summary>
        /// 포장 주문 알림
        /// </summary>
        public static int playSoundOrderTogo(bool bPlay)
        {
            if (bPlay)
                return playSound(SoundType.OrderTogo);

            return 1;
        }

        /// <summary>
        /// 주문 알림
        /// </summary>
        public static int playSoundOrder(Order order, bool bPlay)
        {
            // The checks run in a fixed order: takeout, then kiosk, delivery and shop. An order
            // that matches several kinds gets the first match. An order matching none returns -1,
            // and a disabled manager still returns 0 from playSound.
            if (bPlay)
            {
                if (OrderUtils.isTogoOrder(order))
                    return playSound(SoundType.OrderTogo);
                else if (OrderUtils.isKioskOrder(order))
                    return playSound(SoundType.OrderKiosk);
                else if (OrderUtils.isDeliveryOrder(order))
                    return playSound(SoundType.OrderDelivery);
                else if (OrderUtils.isShopOrder(order))
                    return playSound(SoundType.OrderTable);
                else
                    return -1;
            }
            else
                return 1;
        }

        /// <summary>
        /// 주문 알림
        /// </summary>
        public static int playSoundOrder(Order order, bool bPlay, bool loop)
        {
            // Same order of checks as the two-argument overload; loop chooses between a single
            // play and playSoundLooping.
            if (bPlay)
            {
                if (OrderUtils.isTogoOrder(order))
                    return !loop ? playSound(SoundType.OrderTogo) : playSoundLooping(SoundType.OrderTogo); 
                else if (OrderUtils.isKioskOrder(order))
                    return !loop ? playSound(SoundType.OrderKiosk) : playSoundLooping(SoundType.OrderKiosk);
                else if (OrderUtils.isDeliveryOrder(order))
                    return !loop ? playSound(SoundType.OrderDelivery) : playSoundLooping(SoundType.OrderDelivery);
                else if (OrderUtils.isShopOrder(order))
                    return !loop ? playSound(SoundType.OrderTable) : playSoundLooping(SoundType.OrderTable);
                else
                    return -1;
            }
            else
                return 1;
        }

        /// <summary>
        /// Takes the app order model instead. A null order gives -2, but only when bPlay is true.
        /// </summary>
        public static int playSoundOrder(appOrder.general.model.Order appOrder, bool bPlay, bool loop)
        {
            if (bPlay)
            {
                if (appOrder == null)
                    return -2;
                // The app's order type and sub-type are first converted to this module's
                // ORDER_TYPE strings, which the OrderUtils checks then read.
                string orderType = Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE(appOrder.orderType);
                string orderTypeSub = Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(appOrder.orderTypeSub);

                // Takeout is decided from the sub-type, while kiosk, delivery and shop are decided
                // from the main type. The first match wins.
                if (OrderUtils.isTogoOrder(orderTypeSub))
                    return !loop ? playSound(SoundType.OrderTogo) : playSoundLooping(SoundType.OrderTogo); 
                else if (OrderUtils.isKioskOrder(orderType))
                    return !loop ? playSound(SoundType.OrderKiosk) : playSoundLooping(SoundType.OrderKiosk);
                else if (OrderUtils.isDeliveryOrder(orderType))
                    return !loop ? playSound(SoundType.OrderDelivery) : playSoundLooping(SoundType.OrderDelivery);
                else if (OrderUtils.isShopOrder(orderType))
                    return !loop ? playSound(SoundType.OrderTable) : playSoundLooping(SoundType.OrderTable);
                else
                    return -1;
            }
            else
                return 1;
        }

        /// <summary>
        /// Plays from the id-keyed list, so id must have been added through addSoundData2 or the
        /// result is 0.
        /// </summary>
        public static int playSoundOrderSheet(string id, bool bPlay, bool lopping)
        {
            if (bPlay)
            {
                return lopping ? playSound2Looping(id): playSound2(id); 
            }
            return 1;
        }

        /// <summary>
        /// 주문접수 (앱 주문 팝업 : 수락) 사운드
        /// </summary>
        public static int playSoundOrderReceive(bool bPlay, bool looping = false)
        {
            // looping defaults to false, so a call that passes only the flag plays once.
            if (bPlay)
                return !looping ? playSound(SoundType.OrderReceive) : playSoundLooping(SoundType.OrderReceive);
            else
                return 1;
        }

        /// <summary>
        /// 주문 거절 (앱 주문 팝업 : 거절) 사운드
        /// </summary>
        public static int playSoundOrderCanceled(bool bPlay, bool looping)
        {
            // Unlike playSoundOrderReceive, looping has no default here and must be passed.
            if (bPlay)
                return !looping ? playSound(SoundType.OrderCanceled) : playSoundLooping(SoundType.OrderCanceled);
            else
                return 1;
        }

        public static int playSoundNotice(bool bPlay)
        {
            // Single play only; Notice has no looping variant.
            if (bPlay)
                return playSound(SoundType.Notice);
            else
                return 1;
        }

        public static int playSoundCallStaff(bool play, bool loop)
        {
            // RequestReceipt below uses the same wav file, so both events sound alike.
            if (play)
                return !loop ? playSound(SoundType.CallStaff) : playSoundLooping(SoundType.CallStaff);
            else
                return 1;
        }

        public static int playSoundRequestReceipt(bool play, bool loop)
        {
            if (play)
                return !loop ? playSound(SoundType.RequestReceipt) : playSoundLooping(SoundType.RequestReceipt);
            else
                return 1;

        }

        /// <summary>
        /// Only this method and playSoundBmagentOrderCookStart default loop to false; the other
        /// Bmagent wrappers require it.
        /// </summary>
        public static int playSoundBmagentOrderNew(bool play, bool loop = false)
        {
            if (play)
                return !loop ? playSound(SoundType.BmagentOrderNew) : playSoundLooping(SoundType.BmagentOrderNew);
            else
                return 1;

        }

        public static int playSoundBmagentOrderNew1(bool play, bool loop)
        {
            if (play)
                return !loop ? playSound(SoundType.BmagentOrderNew1) : playSoundLooping(SoundType.BmagentOrderNew1);
            else
                return 1;

        }

        public static int playSoundBmagentOrderNewStore(bool play, bool loop)
        {
            if (play)
                return !loop ? playSound(SoundType.BmagentOrderNewStore) : playSoundLooping(SoundType.BmagentOrderNewStore);
            else
                return 1;

        }

        public static int playSoundBmagentOrderNewEatIn(bool play, bool loop)
        {
            if (play)
                return !loop ? playSound(SoundType.BmagentOrderNewEatIn) : playSoundLooping(SoundType.BmagentOrderNewEatIn);
            else
                return 1;

        }

        public static int playSoundBmagentDeliveryAssign(bool play, bool loop)
        {
            // A false play flag returns 1 here too, without touching Enabled or the player.
            if (play)
                return !loop ? playSound(SoundType.BmagentDeliveryAssign) : playSoundLooping(SoundType.BmagentDeliveryAssign);
            else
                return 1;
        }
        public static int playSoundBmagentStatusChange(bool play, bool loop)
        {
            if (play)
                return !loop ? playSound(SoundType.BmagentStatusChange) : playSoundLooping(SoundType.BmagentStatusChange);
            else
                return 1;
        }
        public static int playSoundBmagentOrderCookStart(bool play, bool loop = false)
        {
            // Like every wrapper, this returns whatever playSound or playSoundLooping returns,
            // including 0 when disabled and -99 on failure.
            if (play)
                return !loop ? playSound(SoundType.BmagentOrderCookStart) : playSoundLooping(SoundType.BmagentOrderCookStart);
            else
                return 1;
        }
    }
}
