using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;

namespace PelmeVan
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void ShowItemPreview(clsMessageHeader e)
        {
            int i = 0;
            clsMessageHeader clist;
            string em, strCtype, strBdy, strBdyP;

            em = strCtype = strBdy = strBdyP = "";


            if (jgtDojlpen.InvokeRequired)
                jgtDojlpen.Invoke(new MethodInvoker(delegate
                {
                    WMSDOoOLIY.Items.Clear();
                }));
            else
                WMSDOoOLIY.Items.Clear();

            if (e != null)
            {
                i = Convert.ToInt32(e.no);
                if (i > 0)
                {
                    clist = hD1cNd88tP[i - 1];
                    strCtype = clist.szTYPE;
                    if (strCtype == c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36074) || strCtype == c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(18720))
                    {
                        try
                        {
                            if (clist.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> elist = clist.List_Attachment;
                                foreach (AttachmentList atlist in elist)
                                {
                                    if (jgtDojlpen.InvokeRequired)
                                        jgtDojlpen.Invoke(new MethodInvoker(delegate
                                        {
                                            WMSDOoOLIY.Items.Add(atlist.fileName, w8FcAy96Zg.AddFileIcon(atlist.filepath));
                                        }));
                                    else
                                        WMSDOoOLIY.Items.Add(atlist.fileName, w8FcAy96Zg.AddFileIcon(atlist.filepath));
                                }                               
                            }
                        }
                        catch (Exception)
                        {
                        }
                        quHDSZSiVJ.Text = clist.szFrom;
                        BSjD628Zdp.Text = clist.szSubject;
                        J4PDi9fRlB.Text = clist.szDate;
                        tXFDEegZJl.Text = clist.szTo;
                        rw7Dbh1Ndw.Text = clist.szCc;

                        strBdy = clist.htmlbody;
                        strBdyP = clist.plainbody;
                        strBdy = strBdy?.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(2068), c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(764));
                        string file = d3IcG90wLf + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36086);
                        StreamWriter sw = new StreamWriter(file);

                        if (!string.IsNullOrEmpty(strBdy))
                        {
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10254), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10264), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10056), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10274), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10284), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10294), c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(166));
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10304), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10314), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10324), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10334), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10344), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10354), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10364), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(20586), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10374), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10384), "");
                            strBdy = strBdy.Replace(c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10066) + System.Environment.NewLine, "");
                            sw.Write(strBdy);
                        }
                        else
                        {
                            strBdy = WebUtility.HtmlEncode(strBdyP);
                            strBdy = strBdy.Replace(System.Environment.NewLine, c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498));
                            sw.Write(strBdy);
                        }
                        sw.Close();
                        if (File.Exists(file))
                        {
                            jTfD1xFrVm.Url = new Uri(file);
                        }
                    }
                    else if (strCtype == c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(23596))
                    {
                        em += c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36116);
                        em += c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36226);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22416) + HtmlText(clist.szFrom) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22590) + HtmlText(clist.szSubject) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36302) + HtmlText(clist.locations) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36340) + HtmlText(clist.startdate) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36382) + HtmlText(clist.enddate) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36420) + clist.htmlbody + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        try
                        {
                            if (clist.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> elist = clist.List_Attachment;
                                foreach (AttachmentList atlist in elist)
                                {
                                    WMSDOoOLIY.Items.Add(atlist.fileName, w8FcAy96Zg.AddFileIcon(atlist.filepath));
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        quHDSZSiVJ.Text = clist.szFrom;
                        BSjD628Zdp.Text = clist.szSubject;
                        J4PDi9fRlB.Text = clist.szDate;

                        strBdy = clist.htmlbody;
                        strBdyP = clist.plainbody;
                        String file =  d3IcG90wLf + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36086);
                        StreamWriter sw = new StreamWriter(file);
                        sw.Write(em);
                        sw.Close();
                        if (File.Exists(file))
                        {
                            jTfD1xFrVm.Url = new Uri(file);
                        }
                    }
                    else if (strCtype == c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(532))
                    {
                        em += c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36116);
                        em += c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36474);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36542) + HtmlText(clist.szFrom) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22590) + HtmlText(clist.szSubject) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36340) + HtmlText(clist.startdate) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        em = em + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36572) + HtmlText(clist.enddate) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        try
                        {
                            if (clist.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> elist = clist.List_Attachment;
                                foreach (AttachmentList atlist in elist)
                                {
                                    WMSDOoOLIY.Items.Add(atlist.fileName, w8FcAy96Zg.AddFileIcon(atlist.filepath));
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        quHDSZSiVJ.Text = clist.szFrom;
                        BSjD628Zdp.Text = clist.szSubject;
                        J4PDi9fRlB.Text = clist.szDate;
                        strBdy = clist.htmlbody;
                        strBdyP = clist.plainbody;
                        String file = d3IcG90wLf + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36086);
                        StreamWriter sw = new StreamWriter(file);
                        sw.Write(em);
                        sw.Close();
                        if (File.Exists(file))
                        {
                            jTfD1xFrVm.Url = new Uri(file);
                        }
                    }
                    else if (strCtype == c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(28724) || strCtype == c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(6742))
                    {
                        string UserDetail = "";

                        if (clist.ShortName != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36610) + HtmlText(clist.ShortName) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);

                        if (clist.CompanyName != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36652) + HtmlText(clist.CompanyName) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.JobTitle != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36698) + HtmlText(clist.JobTitle) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Department != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36738) + HtmlText(clist.Department) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Location != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36302) + HtmlText(clist.Location) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Comment != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36780) + HtmlText(clist.Comment) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Assistant != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36816) + HtmlText(clist.Assistant) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Manager != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36856) + HtmlText(clist.Manager) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Spouse != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36892) + HtmlText(clist.Spouse) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Children != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36926) + HtmlText(clist.Children) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.OfficePhoneNumber != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36964) + HtmlText(clist.OfficePhoneNumber) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.OfficeFAXPhoneNumber != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37024) + HtmlText(clist.OfficeFAXPhoneNumber) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.CellPhoneNumber != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37092) + HtmlText(clist.CellPhoneNumber) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.PhoneNumber_6 != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37148) + HtmlText(clist.PhoneNumber_6) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.PhoneNumber != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37198) + HtmlText(clist.PhoneNumber) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.HomeFAXPhoneNumber != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37244) + HtmlText(clist.HomeFAXPhoneNumber) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.WebSite != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37308) + HtmlText(clist.WebSite) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.OfficeZIP != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37344) + HtmlText(clist.OfficeZIP) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.OfficeCountry != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37386) + HtmlText(clist.OfficeCountry) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Zip != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37436) + HtmlText(clist.Zip) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
                        if (clist.country != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37436) + HtmlText(clist.country) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Birthday != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37464) + HtmlText(clist.Birthday) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Form != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37504) + HtmlText(clist.Form) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.HomeAddress != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37534) + HtmlText(clist.HomeAddress) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.FullName != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37580) + HtmlText(clist.FullName) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.AreaCodeFromLoc != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37620) + HtmlText(clist.AreaCodeFromLoc) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.MiscPhone1 != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37678) + HtmlText(clist.MiscPhone1) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.MiscPhone2 != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37722) + HtmlText(clist.MiscPhone2) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.MiscPhone3 != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37766) + HtmlText(clist.MiscPhone3) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.PersPager != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37810) + HtmlText(clist.PersPager) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Anniversary != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37852) + HtmlText(clist.Anniversary) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.AltFullNameSort != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37896) + HtmlText(clist.AltFullNameSort) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.MailDomain != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37954) + HtmlText(clist.MailDomain) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.MailSystem != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(37998) + HtmlText(clist.MailSystem) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.NameDisplayPref != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38042) + HtmlText(clist.NameDisplayPref) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Title != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38098) + HtmlText(clist.Title) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Suffix != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38130) + HtmlText(clist.Suffix) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.Categories != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38164) + HtmlText(clist.Categories) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.OfficeStreetAddress != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38206) + HtmlText(clist.OfficeStreetAddress) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.OfficeCity != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38270) + HtmlText(clist.OfficeCity) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.OfficeState != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38314) + HtmlText(clist.OfficeState) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.StreetAddress != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38360) + HtmlText(clist.StreetAddress) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.City != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38410) + HtmlText(clist.City) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.State != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38440) + HtmlText(clist.State) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.FirstName != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38472) + HtmlText(clist.FirstName) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.MiddleInitial != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38514) + HtmlText(clist.MiddleInitial) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.LastName != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38564) + HtmlText(clist.LastName) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.MailAddress != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38604) + HtmlText(clist.MailAddress) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.AltFullName != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38650) + HtmlText(clist.AltFullName) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.AltFullNameLanguage != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38698) + HtmlText(clist.AltFullNameLanguage) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.InternetAddress != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38764) + HtmlText(clist.InternetAddress) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        if (clist.BusinessAddress != string.Empty)
                            UserDetail = UserDetail + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38818) + HtmlText(clist.BusinessAddress) + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22498);
        
                        string file =  d3IcG90wLf + c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(36086);
                        StreamWriter sw = new StreamWriter(file);
                        sw.Write(UserDetail);
                        sw.Close();
                        if (File.Exists(file))
                        {
                            jTfD1xFrVm.Url = new Uri(file);
                        }
                    }
                }
            }
        }

        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// About system.
        /// </summary>
        private void AboutClick(object sender, EventArgs e)
        {
            Process.Start(pd.pd_about_url);
        }

        /// <summary>
        /// Save Conversion.
        /// </summary>
        private void SaveClick(object sender, EventArgs e)
        {
            if (jgtDojlpen.Nodes.Count == 0)
                return;

            bcTcVjOkEd = true;
            SaveData NewFrm = new SaveData
            {
                Owner = this,
                tempPath = d3IcG90wLf,
                SoftwareAs = CZncsweb38,
                SourceOSTPath = mJZcfxdqc7,
                extactBodyByDXL = extactBodyByDXL,
                sourceFileListData = JkkcIjNu7f,
                pd = pd,
                DestinationStoreName = kK2ccCcM8c,
                StartPosition = FormStartPosition.CenterParent
            };
            NewFrm.FormClosed += op_FormClosed;
            NewFrm.ShowDialog();
        }

        /// <summary>
        /// Buy.
        /// </summary>
        private void BuyClick(object sender, EventArgs e)
        {
            Process.Start(pd.pd_buyurl);
        }

        /// <summary>
        /// Open Help url.
        /// </summary>
        private void HelpClick(object sender, EventArgs e)
        {
            Process.Start(pd.pd_support_url);
        }

        private void ForwardClick(object sender, EventArgs e)
        {
            SaveClick(null, null);
        }
    }
}
