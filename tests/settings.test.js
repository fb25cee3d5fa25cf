const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { base, startSite, newPage, signIn } = require('./helper');

let site;
before(async () => { site = await startSite(); });
after(() => site.stop());

function pageLength(page) {
  return page.evaluate(() => $('#tblAllTickets').DataTable().page.len());
}

async function changePassword(page, current, next, confirmation) {
  await page.goto(base + '/Home/ChangePassword');
  await page.fill('[name=CurrentPassword]', current);
  await page.fill('[name=NewPassword]', next);
  await page.fill('[name=ConfirmPassword]', confirmation);
  await Promise.all([page.waitForNavigation(), page.click('button[type=submit]')]);
}

test('a new page size reaches the table, with a notice that closes', async () => {
  const page = await newPage(site.browser);
  await signIn(page, 'John', 'john123');
  await page.click('#navbarDropdownMenuLink');
  await Promise.all([page.waitForNavigation(), page.click('text=Pagination')]);
  assert.strictEqual(await page.inputValue('[name=Pagination]'), '10');
  await page.selectOption('[name=Pagination]', '50');
  await Promise.all([page.waitForNavigation(), page.click('button[type=submit]')]);
  assert.strictEqual(page.url(), base + '/TicketsClient/Dashboard');
  assert.match(await page.textContent('#success-alert'), /Pagination updated/);
  await page.waitForSelector('#tblAllTickets tbody tr');
  assert.strictEqual(await pageLength(page), 50);
  await page.waitForSelector('#success-alert', { state: 'detached', timeout: 8000 });

  await signIn(page, 'John', 'john123');
  await page.waitForSelector('#tblAllTickets tbody tr');
  assert.strictEqual(await pageLength(page), 50);
});

test('a changed password signs in, and the old one no longer does', async () => {
  const page = await newPage(site.browser);
  await signIn(page, 'Anita', 'anita123');
  await changePassword(page, 'anita123', 'anita456', 'anita456');
  assert.match(await page.textContent('#success-alert'), /Password changed/);
  await signIn(page, 'Anita', 'anita123');
  assert.strictEqual(await page.textContent('#message'), 'Invalid user name or password');
  await signIn(page, 'Anita', 'anita456');
  assert.strictEqual(page.url(), base + '/TicketsClient/Dashboard');
});

test('a wrong current password or a differing confirmation is refused', async () => {
  const page = await newPage(site.browser);
  await signIn(page, 'Mary', 'mary123');
  await changePassword(page, 'wrong', 'mary456', 'mary456');
  assert.strictEqual(await page.textContent('#message'), 'The current password is wrong');
  await changePassword(page, 'mary123', 'mary456', 'mary789');
  assert.strictEqual(await page.textContent('#message'), 'The new password and its confirmation differ');
  await signIn(page, 'Mary', 'mary123');
  assert.strictEqual(page.url(), base + '/TicketsClient/Dashboard');
});
