// Starts the site with start.sh on a fresh database and drives Debian's chromium. The CDN files that the
// pages load are out of reach here, so they are served from the npm packages of the same versions.
const { spawn } = require('node:child_process');
const fs = require('node:fs');
const path = require('node:path');
const { chromium } = require('playwright-core');

const root = path.join(__dirname, '..');
const port = 8180;
const base = `http://127.0.0.1:${port}`;
const cdn = {
  'jquery.min.js': 'jquery/dist/jquery.min.js',
  'bootstrap.min.css': 'bootstrap/dist/css/bootstrap.min.css',
  'bootstrap.bundle.min.js': 'bootstrap/dist/js/bootstrap.bundle.min.js',
  'style.min.css': 'jstree/dist/themes/default/style.min.css',
  'jstree.min.js': 'jstree/dist/jstree.min.js',
  'jquery.dataTables.min.css': 'datatables.net-dt/css/jquery.dataTables.min.css',
  'jquery.dataTables.min.js': 'datatables.net/js/jquery.dataTables.min.js',
};

async function startSite() {
  fs.rmSync(path.join(root, 'src/App_Data/helpdesk.db'), { force: true });
  const site = spawn(path.join(root, 'start.sh'), { env: { ...process.env, PORT: String(port) }, detached: true, stdio: 'ignore' });
  for (let i = 0; i < 120; i++) { // the first request compiles the views
    const ok = await fetch(base + '/').then((response) => response.ok, () => false);
    if (ok) break;
    await new Promise((resolve) => setTimeout(resolve, 500));
  }
  const browser = await chromium.launch({
    executablePath: '/usr/bin/chromium',
    args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync', '--no-first-run'],
  });
  return {
    browser,
    async stop() {
      await browser.close();
      process.kill(-site.pid);
    },
  };
}

async function newPage(browser) {
  const context = await browser.newContext();
  await context.route(/^https:/, (route) => {
    const file = cdn[path.basename(new URL(route.request().url()).pathname)];
    return file ? route.fulfill({ path: path.join(root, 'node_modules', file) }) : route.abort();
  });
  return context.newPage();
}

async function signIn(page, user, password) {
  await page.goto(base + '/Home/Login');
  await page.fill('[name=UserName]', user);
  await page.fill('[name=Password]', password);
  await Promise.all([page.waitForNavigation(), page.click('button[type=submit]')]);
}

// The ID cells of the ticket table, in the order shown.
function ticketIds(page) {
  return page.$$eval('#tblAllTickets tbody tr td:nth-child(2)', (cells) => cells.map((cell) => cell.textContent));
}

module.exports = { base, startSite, newPage, signIn, ticketIds };
