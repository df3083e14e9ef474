/*
 * Wraps remote board and supply-order operations as static calls that each build a form body, POST
 * it synchronously and read an XML envelope back. Every method joins a base address from
 * ProvisionManager.Provision with an operation name and sends the login ID from GlobalValue,
 * usually with the group ID and app key from the same shared state. A reply counts as successful
 * only when /envelop/return/Stat equals OK, ignoring case. List calls then map the children of
 * each Values/value element onto a model object, while write calls also require the Values text to
 * be T.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;


using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.prvision;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App {
    /// <summary>
    /// Holds no state of its own; all context comes from GlobalValue and the provisioned URLs, so
    /// GlobalValue.ProfileData.group must be loaded before calling any method that reads group_id,
    /// or the property chain throws NullReferenceException.
    /// </summary>
    public class OpenAPIBridge {
        #region "Board"

        /// <summary>
        /// Returns the board list, or null when offline, when the reply is empty or when Stat isn't
        /// OK; an OK reply with no value elements gives an empty list instead, which is how a
        /// caller tells a failure from a group with no boards.
        /// </summary>
        public static List<BBS> GetBBSList() {
            // Only this method checks connectivity before posting; every other call in the class
            // sends its request without this check.
            if (!CommonUtil.IsConnectedToInternet()) {
                return null;
            }

            // The operation name is joined to the base URL by plain concatenation, so the
            // provisioned base must already end where the name belongs; a base ending in a slash
            // gives .../GetBBSList.
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetBBSList";
            // Each field is written as &NAME=value, so the body begins with an ampersand; with
            // LoginID u1 and group_id 7 the body is &ID=u1&GROUP_ID=7.
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);

            string retstr = string.Empty;
            // The wait cursor is set on the calling thread just before the blocking POST and put
            // back to the default right after it, so the UI shows busy for the length of the
            // request.
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            List<BBS> lstData = null;
            if (!string.IsNullOrEmpty(retstr)) {
                // Stat is read with the string helper first, so the full XmlDocument is built only
                // for successful replies; string.Compare with ignoreCase true accepts OK, ok or Ok
                // alike.
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // LoadXml throws XmlException if the reply isn't well-formed XML, and that
                    // exception reaches the caller.
                    xmlDoc.LoadXml(retstr);
                    // SelectNodes returns an empty list rather than null when no value element
                    // matches, so an OK reply with no rows ends with an empty list.
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<BBS>();
                        foreach (XmlNode node in xmlNodeList) {
                            BBS item = new BBS();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                // Child names are lowercased and trimmed, so ID and id both match;
                                // unknown names and text nodes fall through the switch, and a
                                // repeated element overwrites the value set before it.
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "id":
                                        // int.Parse throws FormatException on empty or non-numeric
                                        // text, which ends the whole call instead of skipping just
                                        // that row.
                                        item.BBS_ID = int.Parse(childNode.InnerText);
                                        break;
                                    case "name":
                                        item.NAME = childNode.InnerText;
                                        break;
                                    case "desc":
                                        item.DESCRIPTION = childNode.InnerText;
                                        break;
                                    case "type":
                                        item.TYPE = childNode.InnerText;
                                        break;
                                    case "fixed":
                                        item.FIXED = childNode.InnerText;
                                        break;
                                }
                            }
                            // Rows whose BBS_ID isn't above zero after the loop, for example id 0
                            // or -1, are dropped; the note and order lists below keep every row.
                            if (item.BBS_ID > 0) {
                                lstData.Add(item);
                            }
                        }
                    }
                }
            }

            return lstData;
        }

        /// <summary>
        /// Returns the number of notes on one board, or 0 when the reply is empty, Stat isn't OK or
        /// cnt is missing, so a failed call looks the same as an empty board.
        /// </summary>
        public static int GetBoardNoteListCnt(int nBBSID, string sTYPE = "") {
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetBoardNoteListCount";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&BBS_ID={0}", nBBSID);
            // TYPE is added only when given; an empty sTYPE leaves the field out entirely instead
            // of sending TYPE with no value.
            if (!string.IsNullOrEmpty(sTYPE)) {
                urlData += string.Format("&TYPE={0}", sTYPE);
            }
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            int nCnt = 0;
            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    // The count comes back as text under Values/cnt; a non-numeric value makes
                    // int.Parse throw rather than falling back to 0.
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values/cnt");
                    if (!string.IsNullOrEmpty(resVal)) {
                        nCnt = int.Parse(resVal);
                    }
                }
            }


            return nCnt;
        }


        /// <summary>
        /// Fetches one page of notes from a board, sending the same ID, GROUP_ID, BBS_ID and
        /// optional TYPE fields as GetBoardNoteListCnt plus START and CNT for paging.
        /// </summary>
        public static List<BoardNote> GetBoardNoteList(int nBBSID, string sTYPE = "", int nSIdx = 0, int nECnt = -1) {
            List<BoardNote> lstData = null;

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetBoardNoteList";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&BBS_ID={0}", nBBSID);
            // nSIdx and nECnt are passed through unchanged, defaults included; with nSIdx 20 and
            // nECnt 10 the body gains &START=20&CNT=10.
            urlData += string.Format("&START={0}", nSIdx);
            urlData += string.Format("&CNT={0}", nECnt);
            if (!string.IsNullOrEmpty(sTYPE)) {
                urlData += string.Format("&TYPE={0}", sTYPE);
            }
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(retstr);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<BoardNote>();
                        foreach (XmlNode node in xmlNodeList) {
                            BoardNote item = new BoardNote();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                // Short element names map onto BoardNote fields, for example wri
                                // to WRITER, wnm to WRITERNAME, rcnt to READ_CNT and num to
                                // ROWNUM; the same mapping is repeated in GetNoticeBoardList and,
                                // with priority added, in GetLastNoteList, so a new field must be
                                // added to all three.
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "seq":
                                        item.SEQ = int.Parse(childNode.InnerText);
                                        break;
                                    case "bbsid":
                                        item.BBS_ID = int.Parse(childNode.InnerText);
                                        break;
                                    case "type":
                                        item.TYPE = childNode.InnerText;
                                        break;
                                    case "title":
                                        item.TITLE = childNode.InnerText;
                                        break;
                                    case "note":
                                        item.NOTE = childNode.InnerText;
                                        break;
                                    case "wri":
                                        item.WRITER = childNode.InnerText;
                                        break;
                                    case "rcnt":
                                        item.READ_CNT = int.Parse(childNode.InnerText);
                                        break;
                                    case "rseq":
                                        item.REL_SEQ = int.Parse(childNode.InnerText);
                                        break;
                                    case "pub":
                                        item.PUBLISHED = childNode.InnerText;
                                        break;
                                    case "cdt":
                                        // DateTime.Parse reads cdt under the current culture, so
                                        // the server's date text must parse on the machine's
                                        // culture or a FormatException ends the call.
                                        item.CREATE_DT = DateTime.Parse(childNode.InnerText);
                                        break;
                                    case "wnm":
                                        item.WRITERNAME = childNode.InnerText;
                                        break;
                                    case "num":
                                        item.ROWNUM = int.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            // Unlike GetBBSList, every note row is kept, including one that had no
                            // seq element.
                            lstData.Add(item);
                        }
                    }
                }
            }

            return lstData;
        }


        /// <summary>
        /// Uses the non-group API base (CYDENIA_API_URL) and sends no GROUP_ID, unlike the board
        /// calls above. Returns 0 on failure.
        /// </summary>
        public static int GetNoticeBoardCnt() {
            string uri = ProvisionManager.Provision.CYDENIA_API_URL;
            uri += "GetNoticeBoardCnt";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            // Same parse path as GetBoardNoteListCnt: 0 on an empty reply, on a non-OK Stat or
            // when cnt is missing.
            int nCnt = 0;
            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values/cnt");
                    if (!string.IsNullOrEmpty(resVal)) {
                        nCnt = int.Parse(resVal);
                    }
                }
            }


            return nCnt;
        }


        /// <summary>
        /// Pages the notice board through the non-group base URL, sending only ID, START and CNT;
        /// the row mapping matches GetBoardNoteList field for field.
        /// </summary>
        public static List<BoardNote> GetNoticeBoardList(int nSIdx = 0, int nECnt = -1) {
            List<BoardNote> lstData = null;

            string uri = ProvisionManager.Provision.CYDENIA_API_URL;
            uri += "GetNoticeBoardList";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            // No BBS_ID, GROUP_ID or TYPE is sent, so the board is picked by the operation name
            // alone.
            urlData += string.Format("&START={0}", nSIdx);
            urlData += string.Format("&CNT={0}", nECnt);
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(retstr);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<BoardNote>();
                        foreach (XmlNode node in xmlNodeList) {
                            BoardNote item = new BoardNote();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "seq":
                                        item.SEQ = int.Parse(childNode.InnerText);
                                        break;
                                    case "bbsid":
                                        item.BBS_ID = int.Parse(childNode.InnerText);
                                        break;
                                    case "type":
                                        item.TYPE = childNode.InnerText;
                                        break;
                                    case "title":
                                        item.TITLE = childNode.InnerText;
                                        break;
                                    case "note":
                                        item.NOTE = childNode.InnerText;
                                        break;
                                    case "wri":
                                        item.WRITER = childNode.InnerText;
                                        break;
                                    case "rcnt":
                                        item.READ_CNT = int.Parse(childNode.InnerText);
                                        break;
                                    case "rseq":
                                        item.REL_SEQ = int.Parse(childNode.InnerText);
                                        break;
                                    case "pub":
                                        item.PUBLISHED = childNode.InnerText;
                                        break;
                                    case "cdt":
                                        item.CREATE_DT = DateTime.Parse(childNode.InnerText);
                                        break;
                                    case "wnm":
                                        item.WRITERNAME = childNode.InnerText;
                                        break;
                                    case "num":
                                        item.ROWNUM = int.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            lstData.Add(item);
                        }
                    }
                }
            }

            return lstData;
        }

        /// <summary>
        /// Posts to GetLastNoteList with PRIORITY and LIMIT; the defaults send priority 0 and limit
        /// 1, and the result follows the same null-versus-empty rules as the other list calls.
        /// </summary>
        public static List<BoardNote> GetLastNoteList(int nPRIORITY = 0, int nLIMIT = 1) {
            List<BoardNote> lstData = null;

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetLastNoteList";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            // APPKEY is sent here, while the board list, count and page calls above leave it out.
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&PRIORITY={0}", nPRIORITY);
            urlData += string.Format("&LIMIT={0}", nLIMIT);
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(retstr);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<BoardNote>();
                        foreach (XmlNode node in xmlNodeList) {
                            BoardNote item = new BoardNote();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "seq":
                                        item.SEQ = int.Parse(childNode.InnerText);
                                        break;
                                    case "bbsid":
                                        item.BBS_ID = int.Parse(childNode.InnerText);
                                        break;
                                    case "type":
                                        item.TYPE = childNode.InnerText;
                                        break;
                                    case "title":
                                        item.TITLE = childNode.InnerText;
                                        break;
                                    case "note":
                                        item.NOTE = childNode.InnerText;
                                        break;
                                    case "wri":
                                        item.WRITER = childNode.InnerText;
                                        break;
                                    case "rcnt":
                                        item.READ_CNT = int.Parse(childNode.InnerText);
                                        break;
                                    case "rseq":
                                        item.REL_SEQ = int.Parse(childNode.InnerText);
                                        break;
                                    case "pub":
                                        item.PUBLISHED = childNode.InnerText;
                                        break;
                                    case "cdt":
                                        item.CREATE_DT = DateTime.Parse(childNode.InnerText);
                                        break;
                                    case "wnm":
                                        item.WRITERNAME = childNode.InnerText;
                                        break;
                                    case "num":
                                        item.ROWNUM = int.Parse(childNode.InnerText);
                                        break;
                                    // priority is the only field this mapping adds over the other
                                    // note lists; in those lists PRIORITY is never assigned.
                                    case "priority":
                                        item.PRIORITY = int.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            lstData.Add(item);
                        }
                    }
                }
            }

            return lstData;
        }

        /// <summary>
        /// 마지막 노트 팝업 공지를 위해 우선순위 공지글을 가져옵니다.
        /// </summary>
        public static BoardNote GetLastPopUpNotice() {
            // Asks for priority 0 with limit 1 and hands back the first row, so even a reply with
            // several rows yields only the first; null covers both a failed call and an empty
            // list.
            IList<BoardNote> lstData = GetLastNoteList(0, 1);
            if (lstData != null && lstData.Count > 0) {
                return lstData[0];
            }

            return null;
        }

        /// <summary>
        /// Posts a new note to data.BBS_ID with TYPE fixed to Q and returns true only when Stat is
        /// OK and the trimmed Values text is exactly T; no GROUP_ID is sent for this call.
        /// </summary>
        public static bool WriteBoardNote(BoardNote data) {
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "AddBoardNote";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&BBS_ID={0}", data.BBS_ID);
            urlData += string.Format("&TYPE={0}", "Q");
            urlData += string.Format("&TITLE={0}", EncodeFormValue(data.TITLE));
            // TITLE goes through EncodeFormValue, which turns null into an empty value, but NOTE
            // is escaped directly, so data.NOTE must not be null or Uri.EscapeDataString throws
            // ArgumentNullException.
            urlData += string.Format("&NOTE={0}", Uri.EscapeDataString(data.NOTE));

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    // The T check is ordinal and case-sensitive, unlike the Stat check, so t or
                    // True count as failure; only surrounding whitespace is ignored.
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rewrites the title and body of the note named by BBS_ID and SEQ with the same
        /// Stat-OK-plus-T success rule; no TYPE field is sent here, unlike WriteBoardNote, and
        /// data.NOTE must again be non-null.
        /// </summary>
        public static bool UpdateBoardNote(BoardNote data) {
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "UpdateBoardNote";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&BBS_ID={0}", data.BBS_ID);
            urlData += string.Format("&SEQ={0}", data.SEQ);
            urlData += string.Format("&TITLE={0}", EncodeFormValue(data.TITLE));
            urlData += string.Format("&NOTE={0}", Uri.EscapeDataString(data.NOTE));

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Names the note by SEQ alone, with no BBS_ID or GROUP_ID, and reports success with the
        /// same Stat-OK-plus-T rule as the other writes.
        /// </summary>
        public static bool DeleteBoardNote(BoardNote boardNote) {
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "DeleteBoardNote";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&SEQ={0}", boardNote.SEQ);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns an empty string on success and a Korean error message otherwise, so callers test
        /// for an empty result rather than a bool; a non-OK Stat and an empty reply each produce
        /// their own message.
        /// </summary>
        public static string IncreaseReadCount(int nSEQ) {
            string strResult = "";
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "IncreaseReadCount";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&SEQ={0}", nSEQ);
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;
            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    // The Values content isn't read here; Stat OK alone counts as success.
                    strResult = "";
                } else {
                    strResult = "읽은 회수 증가 시키는 중 오류가 발생했습니다.";
                }
            } else {
                strResult = "서버 응답 오류 입니다.";
            }

            return strResult;
        }

        #endregion "Board"

        #region "SCM"

        /// <summary>
        /// Counts the current user's supply orders in the group; 0 stands both for no orders and
        /// for any failure.
        /// </summary>
        public static int GetMyOrderListCnt() {
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetMyOrderListCnt";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            int nCnt = 0;
            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values/cnt");
                    if (!string.IsNullOrEmpty(resVal)) {
                        nCnt = int.Parse(resVal);
                    }
                }
            }


            return nCnt;
        }


        /// <summary>
        /// Pages the order list with START and CNT, which have no defaults here, unlike the board
        /// calls; it sends no APPKEY, while the detail-list call does.
        /// </summary>
        public static List<SCMOrder> GetMyOrderList(int nStartIdx, int nCnt) {
            List<SCMOrder> lstData = null;

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetMyOrderList";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&START={0}", nStartIdx);
            urlData += string.Format("&CNT={0}", nCnt);
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(retstr);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<SCMOrder>();
                        foreach (XmlNode node in xmlNodeList) {
                            SCMOrder item = new SCMOrder();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "odn":
                                        item.ORDER_NO = childNode.InnerText;
                                        break;
                                    case "odt":
                                        // odt is parsed with DateTime.Parse and pay with
                                        // int.Parse, so a payment such as 1200.5 throws
                                        // FormatException and no list is returned.
                                        item.ORDER_DATE = DateTime.Parse(childNode.InnerText);
                                        break;
                                    case "pay":
                                        item.PAYMENT = int.Parse(childNode.InnerText);
                                        break;
                                    case "stat":
                                        item.ORDER_STATUS = childNode.InnerText;
                                        break;
                                    case "note":
                                        item.NOTE = childNode.InnerText;
                                        break;
                                    case "num":
                                        // num fills ROWNUM, the same row-number field the note
                                        // lists use.
                                        item.ROWNUM = int.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            lstData.Add(item);
                        }
                    }
                }
            }

            return lstData;
        }

        /// <summary>
        /// Loads the line items of one order, sending the order number as ODN exactly as given,
        /// without escaping.
        /// </summary>
        public static List<SCMOrderDetail> GetMyOrderDetailList(string sORDER_NO) {
            List<SCMOrderDetail> lstData = null;

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetMyOrderDetailList";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&ODN={0}", sORDER_NO);
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(retstr);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<SCMOrderDetail>();
                        foreach (XmlNode node in xmlNodeList) {
                            SCMOrderDetail item = new SCMOrderDetail();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "odn":
                                        item.ORDER_NO = childNode.InnerText;
                                        break;
                                    case "no":
                                        item.NO = int.Parse(childNode.InnerText);
                                        break;
                                    case "gcd":
                                        item.GOODS_CODE = childNode.InnerText;
                                        break;
                                    case "qty":
                                        item.QTY = int.Parse(childNode.InnerText);
                                        break;
                                    case "amt":
                                        // amt and dcr are parsed as whole numbers, so a decimal
                                        // amount or rate in the reply throws FormatException.
                                        item.AMOUNT = int.Parse(childNode.InnerText);
                                        break;
                                    case "dcr":
                                        item.DISCOUNTRATE = int.Parse(childNode.InnerText);
                                        break;
                                    case "adc":
                                        // adc becomes true only for the exact text Y; empty text,
                                        // N or a lowercase y all give false.
                                        item.APPLYDISCOUNT = string.IsNullOrEmpty(childNode.InnerText) ? false : childNode.InnerText == "Y" ? true : false;
                                        break;
                                    case "name":
                                        item.GOODS_NAME = childNode.InnerText;
                                        break;
                                }
                            }

                            lstData.Add(item);
                        }
                    }
                }
            }

            return lstData;
        }


        /// <summary>
        /// Lists goods, optionally narrowed by the LCODE group code; SKIP and COUNT default to -1
        /// and, like LCODE, are always sent rather than left out when unset.
        /// </summary>
        public static IList<SCMGoods> GetSCMGoodsList(string sGrpCode = "", int nSkip = -1, int nCnt = -1) {
            List<SCMGoods> lstData = null;

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetSCMGoodsList";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            // An empty sGrpCode still produces &LCODE= with no value, so the field reaches the
            // server present but blank.
            urlData += string.Format("&LCODE={0}", sGrpCode);
            urlData += string.Format("&SKIP={0}", nSkip);
            urlData += string.Format("&COUNT={0}", nCnt);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(retstr);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<SCMGoods>();
                        foreach (XmlNode node in xmlNodeList) {
                            SCMGoods item = new SCMGoods();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "code":
                                        item.GOODS_CODE = childNode.InnerText;
                                        break;
                                    case "cdl":
                                        item.GOODS_GUBUN_CODE_L = childNode.InnerText;
                                        break;
                                    case "cds":
                                        item.GOODS_GUBUN_CODE_S = childNode.InnerText;
                                        break;
                                    case "name":
                                        item.GOODS_NAME = childNode.InnerText;
                                        break;
                                    // dc is kept as text in GOODS_DISCOUNT, while amt and idx must
                                    // be whole numbers for int.Parse.
                                    case "dc":
                                        item.GOODS_DISCOUNT = childNode.InnerText;
                                        break;
                                    case "amt":
                                        item.GOODS_AMOUNT = int.Parse(childNode.InnerText);
                                        break;
                                    case "idx":
                                        item.ORDER_IDX = int.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            lstData.Add(item);
                        }
                    }
                }
            }

            return lstData;
        }

        /// <summary>
        /// Sends an order header and returns the raw Values text on an OK reply, or an empty string
        /// on null input or failure; the result isn't checked against T, so an OK reply with empty
        /// Values also reads as an empty string.
        /// </summary>
        public static string SaveSCMOrderInfo(SCMOrder mNewOrder) {
            if (mNewOrder == null) {
                return "";
            }

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "SaveSCMOrderInfo";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            // Text fields go through EncodeFormValue so spaces and symbols survive the form body,
            // e.g. A&B 1 becomes A%26B%201, and a null field is sent as an empty value; AMOUNT and
            // PAYMENT are formatted by string.Format directly.
            urlData += string.Format("&ODN={0}", EncodeFormValue(mNewOrder.ORDER_NO));
            urlData += string.Format("&ZCD={0}", EncodeFormValue(mNewOrder.ZIP_CODE));
            urlData += string.Format("&ADR1={0}", EncodeFormValue(mNewOrder.ADDRESS1));
            urlData += string.Format("&ADR2={0}", EncodeFormValue(mNewOrder.ADDRESS2));
            urlData += string.Format("&AMT={0}", mNewOrder.AMOUNT);
            urlData += string.Format("&PAY={0}", mNewOrder.PAYMENT);
            urlData += string.Format("&STAT={0}", EncodeFormValue(mNewOrder.ORDER_STATUS));
            urlData += string.Format("&NOTE={0}", EncodeFormValue(mNewOrder.NOTE));

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    return resVal;
                }
            }

            return "";

        }

        /// <summary>
        /// Deletes an order header by number; a null or empty number returns false before any
        /// request, so no cursor change or network call happens.
        /// </summary>
        public static bool DeleteSCMOrder(string sORDER_NO) {
            if (string.IsNullOrEmpty(sORDER_NO)) {
                return false;
            }

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "DeleteSCMOrder";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&ODN={0}", sORDER_NO);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Both the order number and the status must be non-empty or it returns false at once; both
        /// are then appended to the body without escaping.
        /// </summary>
        public static bool UpdateSCMOrderStatus(string sORDER_NO, string sStat) {
            if (string.IsNullOrEmpty(sORDER_NO) || string.IsNullOrEmpty(sStat)) {
                return false;
            }

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "UpdateSCMOrderStatus";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&ODN={0}", sORDER_NO);
            urlData += string.Format("&STAT={0}", sStat);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the Values text as the status, or an empty string for an empty order number, an
        /// empty reply or a non-OK Stat, so an empty result can't be told apart from a failure.
        /// </summary>
        public static string GetSCMOrderStatus(string sORDER_NO) {
            string resVal = "";

            if (string.IsNullOrEmpty(sORDER_NO)) {
                return resVal;
            }
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetSCMOrderStatus";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&ODN={0}", sORDER_NO);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                }
            }

            return resVal;
        }

        /// <summary>
        /// Sends one request naming the order only by ODN, with no line number, while
        /// SaveSCMOrderDetail sends one line per call; an empty number returns false without a
        /// request.
        /// </summary>
        public static bool DeleteSCMOrderDetails(string sORDER_NO) {
            if (string.IsNullOrEmpty(sORDER_NO)) {
                return false;
            }

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "DeleteSCMOrderDetails";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&ODN={0}", sORDER_NO);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Writes one detail line of an order; a null item returns false without a request, and
        /// success uses the same Stat-OK-plus-T rule as the other writes.
        /// </summary>
        public static bool SaveSCMOrderDetail(SCMOrderDetail Item) {
            if (Item == null) {
                return false;
            }

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "SaveSCMOrderDetail";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&ODN={0}", Item.ORDER_NO);
            urlData += string.Format("&GCD={0}", Item.GOODS_CODE);
            urlData += string.Format("&QTY={0}", Item.QTY);
            urlData += string.Format("&AMT={0}", Item.AMOUNT);
            // APPLYDISCOUNT true gives &DC=Y and false gives &DC=N, the same Y test
            // GetMyOrderDetailList applies when reading adc back.
            urlData += string.Format("&DC={0}", Item.APPLYDISCOUNT ? "Y" : "N");
            urlData += string.Format("&DCR={0}", Item.DISCOUNTRATE);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Calls the server operation GetOrderMemoList, a name that differs from this method's, for
        /// one order and writer type; it returns null on failure and an empty list on an OK reply
        /// with no memos.
        /// </summary>
        public static List<SCMOrderMemo> GetOrderMemo(string sOrderNo, string sWtype) {
            List<SCMOrderMemo> lstData = null;
            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "GetOrderMemoList";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&ODN={0}", sOrderNo);
            urlData += string.Format("&WTYPE={0}", sWtype);

            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(retstr);
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/envelop/return/Values/value");
                    if (xmlNodeList != null) {
                        lstData = new List<SCMOrderMemo>();
                        foreach (XmlNode node in xmlNodeList) {
                            SCMOrderMemo item = new SCMOrderMemo();
                            foreach (XmlNode childNode in node.ChildNodes) {
                                switch (childNode.Name.ToLower().Trim()) {
                                    case "seq":
                                        item.SEQ = int.Parse(childNode.InnerText);
                                        break;
                                    case "odn":
                                        item.ORDER_NO = childNode.InnerText;
                                        break;
                                    case "memo":
                                        item.MEMO = childNode.InnerText;
                                        break;
                                    case "wtp":
                                        item.WTYPE = childNode.InnerText;
                                        break;
                                    case "cdt":
                                        // cdt is parsed with DateTime.Parse under the current
                                        // culture, as note creation dates are.
                                        item.CREATE_DATE = DateTime.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            lstData.Add(item);
                        }
                    }
                }
            }

            return lstData;
        }

        /// <summary>
        /// Saves a memo: a null item returns false, an existing memo (SEQ above zero) without an
        /// edit flag returns true with no request, and anything else is posted with its SEQ and
        /// EditFlag.
        /// </summary>
        public static bool SaveSCMOrderMemo(SCMOrderMemo Item) {
            if (Item == null) {
                return false;
            }
            //기존 데이터가 변경 없을 경우 저장작업 불필요.
            if (Item.SEQ > 0 && string.IsNullOrEmpty(Item.EditFlag)) {
                return true;
            }

            string uri = ProvisionManager.Provision.CYDENIA_API_GRPURL;
            uri += "SaveSCMOrderMemo";
            string urlData = string.Format("&ID={0}", GlobalValue.LoginID);
            urlData += string.Format("&APPKEY={0}", GlobalValue.LegacyAppKey);
            urlData += string.Format("&GROUP_ID={0}", GlobalValue.ProfileData.group.group_id);
            urlData += string.Format("&SEQ={0}", Item.SEQ);
            urlData += string.Format("&ODN={0}", EncodeFormValue(Item.ORDER_NO));
            urlData += string.Format("&MEMO={0}", EncodeFormValue(Item.MEMO));
            urlData += string.Format("&WTYPE={0}", EncodeFormValue(Item.WTYPE));
            // CREATE_DATE is sent in the fixed pattern yyyy-MM-dd HH:mm:ss and EDIT is sent raw; a
            // new memo with SEQ 0 is posted even when EditFlag is empty, giving an EDIT field with
            // no value.
            urlData += string.Format("&CREATE_DATE={0}", Item.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"));
            urlData += string.Format("&EDIT={0}", Item.EditFlag);
            string retstr = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            retstr = CommonUtil.SendData_POST(uri, urlData, "form", "");
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(retstr)) {
                string resSt = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Stat");
                if (string.Compare(resSt, "OK", true) == 0) {
                    string resVal = StringUtil.GetXmlNodeValue(retstr, "/envelop/return/Values");
                    if (resVal.Trim() == "T") {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion "SCM"

        /// <summary>
        /// Percent-escapes a value for the form body and maps null to an empty string, so callers
        /// can append optional fields without a null check; for example a b becomes a%20b and &amp;
        /// becomes %26.
        /// </summary>
        private static string EncodeFormValue(string value) {
            if (value == null) {
                return string.Empty;
            }
            return Uri.EscapeDataString(value);
        }
    }
}
