/*
 * Holds the live state of one collecting session so the rest of the program can read and update it
 * in one place. The constructor sets every field to a known starting point: the key and name
 * given, empty text fields, a target limit of 10, page and scroll at 1, all flags off, empty
 * lists, zero counters and a UTC timestamp. Afterwards SetData swaps in new result and log lists
 * and stamps the time again.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /**
     * Menyimpan status aktif saat ini, termasuk Code (key yang sedang berjalan), Name (nama pemilik key), LastProcess(Terakhir kali melakukan proses),
     * SearchKeyword (keyword yang sedang di pencarian aktif), Category (category yang sedang dipakai), TargetLimit (Target limit pencarian aktif),
     * IsDebug (Pada saat ini, status aktif tracing), IsLoadImage (Pada saat ini, apakah sedang diload imagenya atau tidak)
     * Page (Halaman yang sedang diakses), ScrollKe (Scroll ke berapa), IsProcessing(Status sedang melakukan proses), IsStopScroll (Status Berhenti Scroll)
     * Cfg (Pengaturan aktif saat ini), Targets(List Target), Results (List Hasil),Logs (List Log), ListIds (List Id yang dikumpulkan saat ini), ListIdsStr (List Id dalam bentuk string yang dikumpulkan saat ini),
     * JmlInsert(Jumlah Insert), JmlUpdate(Jumlah Update), JmlIgnored (Jumlah yang dilewat), LastUpdate (Update terakhir)
     */
    public class AppSession
    {
        /**
         * Code, key user yang aktif saat ini
         */
        public string Code { get; set; }

        /**
         * Name, nama user yang aktif saat ini
         */
        public string Name { get; set; }

        /**
         * LastProcess, Terakhir kali proses apa yang dilakukan
         */
        public string LastProcess { get; set; }

        /**
         * SearchKeyword, keyword pencarian yang sedang aktif
         */
        public string SearchKeyword { get; set; }

        /**
         * Category, category pencarian yang sedang aktif
         */
        public string Category { get; set; }

        /**
         * TargetLimit, target limit yang sedang diproses
         */
        public int TargetLimit { get; set; }

        /**
         * IsDebug, status sedang aktif tracing atau tidak
         */
        public bool IsDebug { get; set; }

        /**
         * IsLoadImage, sedang diproses load image atau tidak
         */
        public bool IsLoadImage { get; set; }

        /**
         * Page, sedang diakses halaman keberapa
         */
        public int Page { get; set; }

        /**
         * ScrollKe, sedang scroll ke berapa
         */
        public int ScrollKe { get; set; }

        /**
         * IsProcessing, status apakah sedang dalam proses saat ini
         */
        public bool IsProcessing { get; set; }

        /**
         * IsStopScroll, status berhenti scroll
         */
        public bool IsStopScroll { get; set; }

        /**
         * Cfg, menyimpan pengaturan yang kita gunakan
         */
        public AppSettings Cfg { get; set; }

        /**
         * Targets, list semua target yg sedang diproses
         */
        public List<LeadTarget> Targets { get; set; }

        /**
         * Results, isi lead pada proses saat ini
         */
        public List<Lead> Results { get; set; }

        /**
         * Logs, list log dari prosesn saat ini
         */
        public List<Log> Logs { get; set; }

        /**
         * ListIds, berisi IDS dari lead yang sudah di buat skrg
         */
        public List<string> ListIds { get; set; }

        /**
         * ListIdsStr, local list dari ID
         */
        public List<string> ListIdsStr { get; set; }

        /**
         * JmlInsert, banyak data yang di insert
         */
        public int JmlInsert { get; set; }

        /**
         * JmlUpdate, banyak data yang di update
         */
        public int JmlUpdate { get; set; }

        /**
         * JmlIgnored, banyak data yang diabaikan
         */
        public int JmlIgnored { get; set; }

        /**
         * LastUpdate, tanggal update terakhir
         */
        public DateTime LastUpdate { get; set; }

        /**
         * contructor atau kondisi awal app session dibangkitkan.
         * 
         */
        public AppSession(string code, string name, AppSettings cfg)
        {
            // Code and name are stored exactly as passed, with no null or empty check, so a null
            // key stays null in the session.
            this.Code = code;
            this.Name = name;
            // Text fields start as empty strings rather than null, so callers can read or compare
            // them before any search is set.
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            // A search that sets no limit of its own keeps this default of 10.
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            // Paging starts at 1, not 0, and ScrollKe matches it.
            this.Page = 1;
            this.ScrollKe = 1;
            // A new session always starts idle.
            this.IsProcessing = false;
            this.IsStopScroll = false;
            // Cfg is stored as passed with no check, so a null settings argument leaves Cfg null.
            this.Cfg = cfg;

            // inisialisasi object dan list baru, dan list kosong saat ini
            this.Targets = new List<LeadTarget>();
            // Every list starts empty and non-null, so callers can Add to it or read Count at
            // once. ListIds and ListIdsStr are separate lists, so filling one leaves the other
            // empty.
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();

            // Jumlah yang diinsert, diupdate dan diignore (ditemukan tapi tidak diproses)
            this.JmlInsert = 0;
            // The insert, update and skip counts all start at zero.
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;

            // Update terakhir sekarang
            this.LastUpdate = DateTime.UtcNow;

        }

        /**
         * SetData, menerima lead results dan logs
         */
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // ganti result dan log dengan yang baru
            this.Results = results;
            // The new lists are taken by reference, not copied, so later changes the caller makes
            // to them show in the session. Null arguments are stored as null. Counters, ids and
            // targets are left as they were.
            this.Logs = logs;

            // update kali terakhir kita melakukan update
            this.LastUpdate = DateTime.UtcNow;

        }
    }
}
