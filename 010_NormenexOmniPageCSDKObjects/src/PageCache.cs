/*
 * Keeps a bounded list of open pages and has background threads write the oldest ones back to
 * their page files. Register reopens a page from its temp file if its handle is zero and moves the
 * page to the end of the list. When the list grows past the limit, an event wakes a reducer
 * thread. That thread takes the first page not locked elsewhere, saves and frees its native image,
 * and zeroes the handle so the next Register reopens it.
 */
using System;
using System.Collections.Generic;
using Normenex.OmniPage.CSDK.ArgTypes;
using System.Threading;
using Normenex.OmniPage.CSDK.CAPI;
using System.Diagnostics;

namespace Normenex.OmniPage.CSDK.Objects
{
    static class PageCache
    {
        static List<Page> listPages;
        static int maxPage;
        
        /// <summary>
        /// The open-page limit equals the processor count, and one background reducer thread is
        /// started per processor; background threads do not keep the process alive.
        /// </summary>
        static PageCache()
        {
            listPages = new List<Page>();
            maxPage = Environment.ProcessorCount;
            eventReduce = new AutoResetEvent(false);
            threadsReduce = new Thread[Environment.ProcessorCount];
            for (int i = 0; i < threadsReduce.Length; i++)
            {
                threadsReduce[i] = new Thread(Reduce);
                threadsReduce[i].IsBackground = true;
                threadsReduce[i].Start();
            }
        }

        static void Push(Page page)
        {
            lock (listPages)
            {
                try
                {
                    // Reference comparison finds the page if it is already listed; removing and
                    // appending moves it to the end, so the front holds the pages registered
                    // longest ago.
                    int index = listPages.FindIndex(p => (object)p == (object)page);
                    if (index >= 0)
                        listPages.RemoveAt(index);
                    listPages.Add(page);
                }
                catch
                {
                    // do nothing
                }
                finally
                {
                    // This runs in finally, so the reducers are signalled even if the list update
                    // threw.
                    if (listPages.Count > maxPage)
                        eventReduce.Set();
                }
            }
        }

        static AutoResetEvent eventReduce;
        static Thread[] threadsReduce;

        /// <summary>
        /// Example with 4 processors and 6 listed pages: the event wakes one thread, which removes
        /// the first unlocked page and leaves 5. That is still over 4, so it sets the event again.
        /// A second thread removes another page, leaving 4, and no further signal is sent. An
        /// AutoResetEvent releases one waiter per Set.
        /// </summary>
        static void Reduce()
        {
            while (true)
            {
                eventReduce.WaitOne();

                Page twpage = null;
                lock (listPages)
                {
                    if (listPages.Count <= maxPage)
                        continue;
                    Trace.WriteLine("Reduce from: " + listPages.Count);
                    foreach (Page page in listPages)
                    {
                        // TryEnter skips pages that another thread holds, including one inside
                        // Register. The lock taken here stays held through the native write and is
                        // released in the finally below.
                        if (Monitor.TryEnter(page))
                        {
                            twpage = page;
                            try
                            {
                                listPages.Remove(page);
                                if (listPages.Count > maxPage)
                                    eventReduce.Set();
                                // Breaking right after Remove stops the foreach from continuing
                                // over the modified list.
                                break;
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                }
                // The native save and free run outside the listPages lock, so Push and Unregister
                // are not blocked meanwhile.
                if (twpage != null)
                {
                    try
                    {
                        try
                        {
                            Engine.kRecSetSerializationFlag(twpage.hpage, Engine.PAGE_SFLAGS.SFLAGS_SAVELETTERS, true);
                            Engine.kRecSetSerializationFlag(twpage.hpage, Engine.PAGE_SFLAGS.SFLAGS_SAVEFRAMES, true);
                            CSDKException.Check(Engine.kRecClosePageFile(twpage.Settings.settingID, twpage.hpage));
                            RecAPI.kRecFreeImg(twpage.hpage);
                            twpage.hpage = IntPtr.Zero;
                        }
                        catch
                        {
                            // do nothing 
                        }
                    }
                    finally
                    {
                        Monitor.Exit(twpage);
                    }
                }
            }
        }

        public static void Register(Page page)
        {
            // Locking the page makes this wait for any write a reducer has in progress; afterwards
            // the handle is zero and the page is reopened from its temp file.
            lock (page)
            {
                if (page.hpage != IntPtr.Zero)
                {
                    Push(page);
                }
                else
                {
                    CSDKException.Check(Engine.kRecOpenPageFileX(page.Settings.settingID, page.tempFileName, out page.hpage, 0));
                    Push(page);
                }
            }
        }

        public static void Unregister(Page page)
        {
            lock(listPages)
            {
                listPages.Remove(page);
            }
        }
    }
}
