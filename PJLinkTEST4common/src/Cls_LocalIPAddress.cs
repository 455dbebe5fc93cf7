/*
 * Reads the machine's network interfaces on every call, with no state kept between calls. It lists
 * unicast addresses, finds the MAC address of the interface that owns a given address, and
 * computes an IPv4 broadcast address from an address and its mask. Addresses are compared as text
 * after any "%" scope suffix is removed, so callers pass the bare form, for example "fe80::1"
 * rather than "fe80::1%12". MAC addresses come back as six colon-separated hex pairs. Lists passed
 * by ref must already exist, because they are cleared before being filled.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections.Generic;

namespace PJLinkTEST4common
{
    /// <summary>
    /// 自分のIPアドレスを得るクラス
    /// </summary>
    public static class Cls_LocalIPAddress
    {
        /// <summary>
        /// 有効なアドレス一覧を得たのち、指定アドレスの選択結果を返却
        /// </summary>
        /// <param name="listLocalIPA"></param>
        /// <param name="curIPA"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool selectIPAddress(string curIPA, ref List<string> listLocalIPA, ref int index)
        {
            // bRet becomes true as soon as any listed address equals curIPA, and it stays true for
            // the rest of the loop.
            bool bRet = false;
            // cnt counts every address added across all interfaces, not just those on the current
            // one, so index is a position in listLocalIPA.
            int  cnt = 0;

            // 初期設定
            listLocalIPA.Clear();
            // index stays -1 when no address matches, and the method then returns false.
            index = -1; // 無効値

            // ネットワークインターフェース単位で評価
            foreach (var netIF in NetworkInterface.GetAllNetworkInterfaces())
            {
                // アクティブでトンネル以外
                if (netIF.OperationalStatus == OperationalStatus.Up &&
                    netIF.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    // ネットワークのプロパティを取得
                    var properties = netIF.GetIPProperties();
                    // Loopback interfaces are included here, unlike in the MAC functions below.
                    // IPv6 addresses are also listed.
                    if (properties != null)
                    {
                        // プロパティからUnicastアドレス一覧を取得
                        foreach (var address in properties.UnicastAddresses)
                        {
                            //スコープID（ｾｸﾞﾒﾝﾄ情報）を除く
                            String strAddress = (address.Address.ToString().Split('%'))[0];  //'%' : 名残で付与されるｾｸﾞﾒﾝﾄ情報

                            // 有効なアドレス一覧に追加
                            listLocalIPA.Add(strAddress);
                            // 指定アドレスが有効か
                            if (curIPA == strAddress)
                            {
                                // If the same address appears more than once, the last match wins.
                                index = cnt;
                                bRet = true;
                            }
                            // cnt is incremented only after the Add and the comparison, so it
                            // always equals listLocalIPA.Count at that point. For example, a match
                            // on the third address added sets index to 2.
                            cnt++;
                        }
                    }
                }
            }
            // The list holds every qualifying address whether or not a match was found, so a
            // caller can still show the choices when false is returned.
            return bRet;
        }

        /// <summary>
        /// 自分のMACアドレスを取得する
        /// </summary>
        /// <returns></returns>
        public static void getLocalMacAddress(ref List<string> listMacAddress)
        {
            // Clearing first means the result reflects only the interfaces present now. When none
            // qualify, the list stays empty.
            listMacAddress.Clear();

            // ネットワークインターフェース単位で評価
            foreach (var netIF in NetworkInterface.GetAllNetworkInterfaces())
            {
                // アクティブでループバック・トンネル以外
                if (netIF.OperationalStatus == OperationalStatus.Up &&
                    netIF.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    netIF.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    // XXXXXXXXXXXXをXX:XX:XX:XX:XX:XXに変換して返す
                    string tempAd = netIF.GetPhysicalAddress().ToString();

                    // 12桁でないハードウェアアドレス（ダイヤルアップ・一部の仮想アダプタ）は除く
                    if (tempAd.Length != 12)
                    {
                        // An interface with an empty or otherwise non-12-character hardware
                        // address adds nothing, so the list can be shorter than the number of
                        // active interfaces.
                        continue;
                    }
                    // PhysicalAddress.ToString gives hex digits with no separators, so
                    // "001122AABBCC" becomes "00:11:22:AA:BB:CC".
                    listMacAddress.Add(tempAd.Substring(0, 2) + ":" +
                                       tempAd.Substring(2, 2) + ":" +
                                       tempAd.Substring(4, 2) + ":" +
                                       tempAd.Substring(6, 2) + ":" +
                                       tempAd.Substring(8, 2) + ":" +
                                       tempAd.Substring(10, 2));
                }
            }
        }

        /// <summary>
        /// 指定アドレスに対するMACアドレスを取得する
        /// </summary>
        /// <returns></returns>
        public static string getLocalMacAddress(string curIPA)
        {
            // ネットワークインターフェース単位で評価
            foreach (var netIF in NetworkInterface.GetAllNetworkInterfaces())
            {
                // アクティブでループバック・トンネル以外
                if (netIF.OperationalStatus == OperationalStatus.Up &&
                    netIF.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    netIF.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    // ネットワークのプロパティを取得
                    var properties = netIF.GetIPProperties();
                    // Loopback is excluded by the filter above, so an address owned only by
                    // loopback falls through to the placeholder result.
                    if (properties != null)
                    {
                        // プロパティからUnicastアドレス一覧を取得
                        foreach (var address in properties.UnicastAddresses)
                        {
                            //スコープID（ｾｸﾞﾒﾝﾄ情報）を除く
                            String strAddress = (address.Address.ToString().Split('%'))[0];  //'%' : 名残で付与されるｾｸﾞﾒﾝﾄ情報
                            // The match is exact string equality, so curIPA must use the same text
                            // form that IPAddress.ToString produces, such as compressed IPv6
                            // notation.
                            if (curIPA == strAddress)
                            {
                                // XXXXXXXXXXXXをXX:XX:XX:XX:XX:XXに変換して返す
                                string tempAd = netIF.GetPhysicalAddress().ToString();

                                // 12桁でないハードウェアアドレスのアダプタは除く
                                if (tempAd.Length != 12)
                                {
                                    // This continue moves on to the next unicast address of the
                                    // same interface, which has the same hardware address and
                                    // fails the same check. In effect, the search carries on with
                                    // later interfaces.
                                    continue;
                                }
                                // Only the first interface that owns curIPA is used.
                                return tempAd.Substring(0, 2) + ":" +
                                        tempAd.Substring(2, 2) + ":" +
                                        tempAd.Substring(4, 2) + ":" +
                                        tempAd.Substring(6, 2) + ":" +
                                        tempAd.Substring(8, 2) + ":" +
                                        tempAd.Substring(10, 2);
                            }
                        }
                    }
                }
            }
            // This fixed placeholder is returned when no active interface owns curIPA.
            return "xx:xx:xx:xx:xx:xx";
        }

        /// <summary>
        /// 任意のIPアドレスを指定して、対応するブロードキャストアドレスを返す<br/>
        /// 
        /// ローカルに含まれているIP＆NetMaskを使ってブロードキャストアドレスを返す。<br/>
        /// 該当するアドレスがない場合はNullを返す<br/>
        ///
        /// </summary>
        static public IPAddress getLocalBroadcastAddress(string curIPA)
        {
            // Parse throws on text that is not a valid address. Inactive and tunnel interfaces are
            // not filtered out here.
            IPAddress ipAddress = IPAddress.Parse(curIPA);

            // ネットワークインターフェイスの一覧を取得し各インターフェイスをチェック
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // インターフェイスのIPアドレス情報を一括取得し各IPアドレスをチェック
                foreach (UnicastIPAddressInformation uniIpAddrInfo in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    // IPv4のアドレスかつCurrentIPAddressが一致するならば
                    if (uniIpAddrInfo.Address.AddressFamily == AddressFamily.InterNetwork &&
                        ipAddress.Equals(uniIpAddrInfo.Address))
                    {
                        // byte型配列でIPアドレスを取得
                        byte[] ipAddressBytes = uniIpAddrInfo.Address.GetAddressBytes();
                        // byte型配列でサブネットマスクを取得
                        byte[] subnetMaskBytes = uniIpAddrInfo.IPv4Mask.GetAddressBytes();

                        // サブネットマスクのサイズ範囲内に抑える
                        if (ipAddressBytes.Length == subnetMaskBytes.Length)
                        {
                            // ブロードキャストアドレスを計算する
                            byte[] broadcastAddressBytes = new byte[ipAddressBytes.Length];
                            // Only IPv4 addresses reach this point and the lengths were checked to
                            // be equal, so the loop runs over four bytes.
                            for (int i = 0; i < broadcastAddressBytes.Length; i++)
                            {
                                broadcastAddressBytes[i] = (byte)(ipAddressBytes[i] | ~subnetMaskBytes[i]);
                            }

                            // IPAddressオブジェクトに変換して返す
                            return new IPAddress(broadcastAddressBytes);
                        }
                    }
                }
            }
            // Null is returned when no IPv4 address on any interface equals curIPA.
            return null;
        }
    }
}
